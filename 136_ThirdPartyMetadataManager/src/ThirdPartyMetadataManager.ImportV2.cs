using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Data.SqlClient;
using System.Data;


using RenlaNix;
using JallaDex;
using ZaltaRel;

using CodecManager ;

using IpdDataObject;
using PlaylistControler ;
using CIpRemoteDb;


using CLog = Log.CLog;

using CAVSP;

using MetadataII;
using UserManager;

using BinManager;


using IPClipManager;

using ErrorManager;


using VirtuelPlaylistElemManager;



using JalreDor;

namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager:IDisposable 
    {


        /// <summary>
        /// Imports the clip metadata of one XML sidecar (_jobDoc) into the catalogue for media item
        /// _mediaItemID. Each clip element is matched to an existing asset item, or gets a new
        /// asset and asset item. Identifiers, timecodes, keywords, bins, owner, gang and fill/key
        /// links are then reconciled, and connected clients are notified. Returns true only when
        /// parsing succeeded and either no error-level message was raised or there is no AV file.
        /// _revision stays -1 unless the nearline mode is XPLNetworkShared. _modifPending tells the
        /// caller that the XML was modified in memory and must be written back.
        /// </summary>
        private bool ImportMetadata_V2(XmlElement _jobDoc, int _storageID, string _avFileName, int _mediaItemID, List<OperationResume> _resume, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, CIPRemoteConstants.NearlineManagingMode _managingMode, out Int32 _revision, out List<XMLReturnCode> _warningMessages, out Boolean _modifPending)
        {
            // Routing number for bin rules, refilled before each PerformBinRules call. It falls
            // back to 0 when no synchro database manages the LSM serial.
            uint lLsm = 0;

            CIpRemoteDb.CIpRemoteDb lMdb = null;
            SqlDataReader lSdr = null;

            string lSqlCmd;
            int lRes;
            // True only when an AV file name was supplied. Nearly every branch below splits on
            // this flag: with a file, the media item is updated; without one, only existing
            // virtual asset items are looked up.
            bool lLsmFileAccessible = false;
            bool lHasErrors = false;

            // Error code stored on the media item when the import does not end as Imported. It
            // starts at the bad-metadata-file code and is refined below.
            Int32 lErrorCode = -1;
            uint lAccessID;

            CIPRemoteConstants.LSM_Video lXtMaterialVideoFormat = CIPRemoteConstants.LSM_Video.LSM_525i_Convergent;
            // Starts as Error. It becomes Imported only once a supported codec is confirmed, and
            // again after a clip is saved successfully.
            CIPRemoteConstants.MediaImportStatus lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;

            TORVOLINMetadata lXT = null;

            CodecManager.IpDirectorCodecManagerIIDataOject lCodec = null;
            CIPRemoteConstants.Mode lMode = CIPRemoteConstants.Mode.HiRes;

            _warningMessages = new List<XMLReturnCode>();
            _revision = -1;
            _modifPending = false;

            bool lHasChangedLsmMaterialDuration = false;
            // Revision copied into the media item in the finally block on success. It is 0 when
            // the XML carries none.
            Int32 lRevision = 0;
            Boolean lVirtualLsmIDUpdated;
            
            try
            {
                lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADMETADATAFILE").KeyCode;

                List<XMLReturnCode> lListWarningMessages;

                lMdb = new CIpRemoteDb.CIpRemoteDb("GetXTSerialNum", m_LogType);

                // An empty or null name is treated as "no AV file". The XML then stands alone and
                // is parsed in Network mode.
                if (!String.IsNullOrEmpty(_avFileName))
                    lLsmFileAccessible = true;

                // Without an AV file the caller's parse mode is ignored and Network mode is
                // forced.
                bool lParsed = TORVOLINMetadata.TryParse(_jobDoc, (lLsmFileAccessible ? _parseMode : CIPRemoteConstants.TorbetorMetadataParseMode.Network), out lXT, out lListWarningMessages, true);
                // Parse messages are kept even if parsing fails, so the caller always gets the
                // full warning list.
                _warningMessages.AddRange(lListWarningMessages);

                if (lParsed)
                {
                    bool lResult = false;
                    bool lVersionError = false;
                    bool lBadValueError = false;

                    // Every message is logged. Only Error severity counts toward lHasErrors;
                    // warnings and information messages never block the import.
                    foreach (XMLReturnCode lXrc in _warningMessages)
                    {
                        Log.CLog.Log.AddLog(m_LogType, String.Format("Import - file'{0}' type:'{1}' code:'{2}' desc:'{3}' tag:'{4}' value:'{5}'", _avFileName, lXrc.Type, lXrc.ErrorCode, lXrc.Description, lXrc.ProblemTag, lXrc.ProblemValue));
                        if (lXrc.Type == XMLReturnCode.Severity.Error)
                        {
                            lHasErrors = true;

                            if (lXrc.ErrorCode == XMLReturnCode.Code.GS_VersionError)
                            {
                                lVersionError = true;
                            }
                            if (lXrc.ErrorCode == XMLReturnCode.Code.GS_FileInfo_VideoFormat_BadValue || lXrc.ErrorCode == XMLReturnCode.Code.GS_TCIn_Invalid || lXrc.ErrorCode == XMLReturnCode.Code.Clip_Keyword_Invalid)
                            {
                                lBadValueError = true;
                            }
                        }
                    }
                    // Picks one error code by priority: a version error wins over bad-value
                    // errors, and anything else maps to the generic bad-metadata code.
                    if (lHasErrors)
                    {
                        if (lVersionError)
                        {
                            lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_MANDATORYTAGMISSING").KeyCode;
                        }
                        else if (lBadValueError)
                        {
                            lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                        }
                        else
                        {
                            lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADMETADATAFILE").KeyCode;
                        }
                    }

                    // Error-level messages block the import only when an AV file is present.
                    // Without a file, a partly invalid XML is still applied.
                    if (!lHasErrors || !lLsmFileAccessible)
                    {
                        // Setting Constant Values
                        Int32 lIntSystemInternal = -1;
                        Int32 lIntSystem = -1;
                        Int32 lIntStandard = -1;
                        Int32 lIntCODEC = -1;
                        Int32 lIntAspectRatio = -1;
                        Int32 lIntFileWrapper = -1;
                        byte lByteNbChannel = 255;
                        byte lByteVideoBitRate = 255;
                        byte lByteNbVideo = 0;
                        bool lBoolInterlaced = true;
                        Int32 lACCodec = 0;
                        byte lByteFileType = (byte)0;

                        if (lXT.GeneralInfos != null)
                        {

                            if (lXT.GeneralInfos.FileInfo.VideoSystem != null)
                                lIntSystemInternal = (int)lXT.GeneralInfos.FileInfo.VideoSystem;
                            if (lXT.GeneralInfos.FileInfo.VideoStd != null)
                                lIntStandard = (int)lXT.GeneralInfos.FileInfo.VideoStd;
                            if (lXT.GeneralInfos.FileInfo.TcSystem != null)
                                lIntSystem = (int)lXT.GeneralInfos.FileInfo.TcSystem;
                            if (lXT.GeneralInfos.FileInfo.VideoCodec != null)
                                lIntCODEC = (int)lXT.GeneralInfos.FileInfo.VideoCodec;
                            if (lXT.GeneralInfos.FileInfo.VideoAspectRatio != null)
                                lIntAspectRatio = (int)lXT.GeneralInfos.FileInfo.VideoAspectRatio;
                            if (lXT.GeneralInfos.FileFormatHiRes != null)
                                lIntFileWrapper = (int)lXT.GeneralInfos.FileFormatHiRes;
                            if (lXT.GeneralInfos.FileInfo.NbAudioMonos != null)
                                lByteNbChannel = (byte)lXT.GeneralInfos.FileInfo.NbAudioMonos;
                            if (lXT.GeneralInfos.FileInfo.VideoBitrate != null)
                                lByteVideoBitRate = (byte)lXT.GeneralInfos.FileInfo.VideoBitrate;
                            if (lXT.GeneralInfos.FileInfo.NbVideo != null)
                                lByteNbVideo = (byte)lXT.GeneralInfos.FileInfo.NbVideo;
                            if (lXT.GeneralInfos.FileInfo.Interlaced != null)
                                lBoolInterlaced = lXT.GeneralInfos.FileInfo.Interlaced.Value;
                            if (lXT.GeneralInfos.FileInfo.AudioCodec != null)
                                lACCodec = (int)lXT.GeneralInfos.FileInfo.AudioCodec;
                            if (lXT.GeneralInfos.FileInfo.VideoType != null)
                                lByteFileType = (byte)lXT.GeneralInfos.FileInfo.VideoType;

                            // Resolves the full codec description from the file-info tags. Its
                            // *WasChanged flags drive which media item and asset item fields are
                            // overwritten further down.
                            lCodec = CodecManager.CodecManagerII.GetFromTorbetorXml(new CodecManager.TorbetorXmlCodecManagerIIDataOject(lIntSystemInternal, lIntStandard, lIntSystem, lIntCODEC, lIntAspectRatio, lIntFileWrapper, lByteNbChannel, lByteVideoBitRate, lByteNbVideo, lByteFileType, lBoolInterlaced, lACCodec));

                            // Only the low three bits of the codec video format are kept as the
                            // LSM video standard. For example, 0x0B & 0x007 gives 3.
                            lXtMaterialVideoFormat = (CIPRemoteConstants.LSM_Video)((byte)lCodec.VideoFormat & 0x007 );
                        }

                        // Without an AV file, codec support on the nearline is not required. With
                        // a file, an unsupported codec sends the whole import to the
                        // UnsupportedAVFormat error branch.
                        if (!lLsmFileAccessible || lCodec.SupportedOnNL)
                        {

                            // Set optimistically here. Any failing clip below resets it to Error,
                            // and a later clip that saves successfully sets it back to Imported.
                            // The final value therefore reflects the last clip that reached a
                            // status change.
                            lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Imported;
                            if (lXT.ClipsInfos != null && lXT.ClipsInfos.Clips != null)
                            {

                                // The clip position matters: position 0 is the master clip, and
                                // several lookups and fallbacks apply only to it.
                                for (int lIntClipPosInXmlFile = 0; lIntClipPosInXmlFile < lXT.ClipsInfos.Clips.Count; lIntClipPosInXmlFile++)
                                {

                                    TORVOLINMetadata.CClip lXtClip = lXT.ClipsInfos.Clips[lIntClipPosInXmlFile];
                                    OperationResume lCurResume = null;

                                    #region FIND OPERATION TO USE FOR CURRENT CLIP

                                    // Matching order against the resume list: asset item Guid
                                    // first, then VarID, then UmID. An empty Guid or empty string
                                    // on either side never matches.
                                    if (_resume != null)
                                    {
                                        for (int lIntResume = 0; lIntResume < _resume.Count; lIntResume++)
                                        {
                                            if (_resume[lIntResume].AssetItemGuid != Guid.Empty && lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdAssetItemGuid != Guid.Empty && _resume[lIntResume].AssetItemGuid == lXtClip.IPDirectorClipInfos.ipdAssetItemGuid)
                                            {
                                                lCurResume = _resume[lIntResume];
                                                break;
                                            }
                                            else if (!String.IsNullOrEmpty(_resume[lIntResume].AssetItemVarID) && lXtClip.XFileClipInfos != null && !String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileVarID) && _resume[lIntResume].AssetItemVarID == lXtClip.XFileClipInfos.xfileVarID)
                                            {
                                                lCurResume = _resume[lIntResume];
                                                break;
                                            }
                                            else if (!String.IsNullOrEmpty(_resume[lIntResume].AssetItemUmID) && lXtClip.XFileClipInfos != null && !String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileUmID) && _resume[lIntResume].AssetItemUmID == lXtClip.XFileClipInfos.xfileUmID)
                                            {
                                                lCurResume = _resume[lIntResume];
                                                break;
                                            }
                                        }
                                        // Fallback for the first clip only. If no resume entry
                                        // matched, the first entry is used when there is exactly
                                        // one entry, or when the media item's metadata does not
                                        // come from Xfile.
                                        if (lCurResume == null && (_resume.Count == 1 || IpdDataObject.MediaItem.GetMetadataSource(_mediaItemID) != CIPRemoteConstants.MediaMetadataSource.Xfile) && lIntClipPosInXmlFile == 0)
                                        {
                                            // only 1 resume clip to apply 
                                            lCurResume = _resume[0];
                                        }
                                    }
                                    else
                                    {
                                        lCurResume = new OperationResume();
                                        lCurResume.OperationForID = OperationResume.OperationType.Import;
                                        lCurResume.OperationForTC = OperationResume.OperationType.Import;
                                        lCurResume.OperationForMetadata = OperationResume.OperationType.Import;
                                    }

                                    #endregion

                                    // A clip with no resume entry is skipped entirely. Nothing is
                                    // written for it and the import status is left unchanged.
                                    if (lCurResume != null)
                                    {
                                        MediaItem lMI = null;
                                        AssetItem lAssetItem = null;
                                        Asset lAsset = null;

                                        Boolean lHasToCreateAsset = false;
                                        String lFullFilePath = null;

                                        // Set when the matched asset item turns out to belong to
                                        // different material. The asset item then gets a new Guid,
                                        // and the Guid in the XML is cleared.
                                        Boolean lIsAssetItemMatDiff = false;
                                        // Set when the other media item carries the same XML
                                        // revision as this file. In that case the final clip
                                        // synchronisation step is skipped.
                                        Boolean lIsNeedToBreakAsset = false;

                                        #region DEFINE BOOLEAN for FORCE XML UPDATE

                                        // These flags record which field groups the XML actually
                                        // supplied. Any group still false at the end is cleared on
                                        // the clip and asset, so stale values do not survive a
                                        // re-import. The TC and TCRef flags instead trigger
                                        // history operations asking for the XML to be updated.
                                        Boolean lMustHaveChangedTCInOut = false;
                                        Boolean lMustHaveChangedTCRef = false;
                                        Boolean lHasKeyword5ChangedOnFile = false;
                                        Boolean lMustHaveChangedKeywords = false;
                                        Boolean lMustHaveChangedInterestLevel = false;
                                        Boolean lMustHaveChangedFillAndKey = false;
                                        Boolean lMustHaveChangedFillAndKeyGuid = false;
                                        Boolean lMustHaveChangedClipName = false;
                                        Boolean lMustHaveChangedGang = false;
                                        Boolean lMustHaveChangedTape = false;
                                        Boolean lMustHaveChangedCategory = false;
                                        Boolean lMustHaveChangedMetadataControler = false;
                                        Boolean lMustHaveChangedOwner = false;

                                        #endregion

                                        #region SET CLIP MODE AND CLIP CODEC

                                        // The mode written in the XML wins. Otherwise the codec's
                                        // mode is used, but only if the codec changed it;
                                        // otherwise the previous clip's mode (initially HiRes) is
                                        // kept.
                                        if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdAssetItemMode != null)
                                        {
                                            lMode = lXtClip.IPDirectorClipInfos.ipdAssetItemMode.Value;
                                        }
                                        else
                                        {
                                            if (lCodec != null && lCodec.ModeWasChanged)
                                            {
                                                lMode = lCodec.Mode;
                                            }
                                        }
                                        #endregion

                                        // With no AV file, only an already registered virtual
                                        // asset item can be updated. No asset or asset item is
                                        // ever created in this branch.
                                        if (!lLsmFileAccessible)
                                        {

                                            #region GET ASSETITEM FROM XT DATABASE

                                            lAssetItem = new AssetItem();

                                            List<AssetItem> lLsOakBaseAssetItem = null;

                                            // The UmID takes precedence over the VarID as lookup
                                            // key. The LSM clip number, camera and serial narrow
                                            // the search when present.
                                            if (lXtClip.XFileClipInfos != null && lXtClip.XFileClipInfos.xfileUmID != null)
                                            {
                                                lAssetItem.ClipLouthID.Value = lXtClip.XFileClipInfos.xfileUmID;
                                                // A clip number or camera that does not fit the cast
                                                // is logged and ignored. The lookup then runs
                                                // without those keys.
                                                try
                                                {
                                                    if (lXtClip.XFileClipInfos.xfileNumClip != null)
                                                        lAssetItem.LsmID.Value = (short)lXtClip.XFileClipInfos.xfileNumClip.Value;
                                                    if (lXtClip.XFileClipInfos.xfileCamera != null)
                                                        lAssetItem.Camera.Value = (char)lXtClip.XFileClipInfos.xfileCamera.Value;
                                                }
                                                catch (Exception _e)
                                                {
                                                    Log.CLog.Log.AddException(m_LogType, _e);
                                                }
                                                if ((lXtClip.XFileClipInfos.xfileIPAddress1 != null && lXtClip.XFileClipInfos.xfileIPAddress1 != "") || (lXtClip.XFileClipInfos.xfileIPAddress2 != null && lXtClip.XFileClipInfos.xfileIPAddress2 != ""))
                                                {
                                                    int lSerialNum = GetXTSerialNum(lXtClip.XFileClipInfos.xfileIPAddress1, lXtClip.XFileClipInfos.xfileIPAddress2);
                                                    // A serial of 0 or less means the LSM was not
                                                    // resolved from its IP addresses, and it is then
                                                    // left out of the lookup.
                                                    if (lSerialNum > 0)
                                                        lAssetItem.LsmSerialNum.Value = lSerialNum;
                                                }
                                                lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Virtual;
                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                orderBy<AssetItem> lOrderBy = new orderBy<AssetItem>();
                                                // Ascending serial order makes the choice
                                                // deterministic when several virtual items match:
                                                // the lowest serial is taken.
                                                lOrderBy.Add(lAssetItem, lAssetItem.LsmSerialNum, OrderType.Asc);

                                                lLsOakBaseAssetItem = lAssetItem.SelectFromDB<AssetItem>(lMdb, false, lOrderBy);
                                            }
                                            else if (lXtClip.XFileClipInfos != null && lXtClip.XFileClipInfos.xfileVarID != null)
                                            {
                                                lAssetItem.VarID.Value = lXtClip.XFileClipInfos.xfileVarID;
                                                if ((lXtClip.XFileClipInfos.xfileIPAddress1 != null && lXtClip.XFileClipInfos.xfileIPAddress1 != "") || (lXtClip.XFileClipInfos.xfileIPAddress2 != null && lXtClip.XFileClipInfos.xfileIPAddress2 != ""))
                                                {
                                                    int lSerialNum = GetXTSerialNum(lXtClip.XFileClipInfos.xfileIPAddress1, lXtClip.XFileClipInfos.xfileIPAddress2);
                                                    if (lSerialNum > 0)
                                                        lAssetItem.LsmSerialNum.Value = lSerialNum;
                                                }
                                                lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Virtual;
                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                orderBy<AssetItem> lOrderBy = new orderBy<AssetItem>();
                                                lOrderBy.Add(lAssetItem, lAssetItem.LsmSerialNum, OrderType.Asc);

                                                lLsOakBaseAssetItem = lAssetItem.SelectFromDB<AssetItem>(lMdb, false, lOrderBy);
                                            }

                                            // An unregistered clip is reported as Clip_Unregister
                                            // with the bad-value code and skipped. The other clips
                                            // still run.
                                            if (lLsOakBaseAssetItem != null && lLsOakBaseAssetItem.Count >= 1)
                                            {
                                                lAssetItem = lLsOakBaseAssetItem[0];
                                            }
                                            else
                                            {
                                                lAssetItem = null;

                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.Clip_Unregister, String.Empty, String.Empty, String.Empty));

                                                lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                continue;
                                            }
                                            lLsOakBaseAssetItem = null;

                                            #endregion

                                        }
                                        else
                                        {
                                            #region GET MEDIAITEM FROM XT DATABASE

                                            FileInfo lFileInfo = new FileInfo(_avFileName);
                                            lFullFilePath = lFileInfo.FullName;
                                            // If the given path is unreachable, the path stored in
                                            // the XML for the current mode is used instead. This
                                            // path is later compared against the path of an asset
                                            // item found on another media item.
                                            if (!RenlaNix.CPing.Ping.FileExist(lFullFilePath))
                                            {
                                                if (lMode == CIPRemoteConstants.Mode.HiRes && lXT.GeneralInfos.FilePathHiRes != null)
                                                    lFullFilePath = lXT.GeneralInfos.FilePathHiRes;
                                                else if (lMode == CIPRemoteConstants.Mode.LoRes && lXT.GeneralInfos.FilePathLoRes != null)
                                                    lFullFilePath = lXT.GeneralInfos.FilePathLoRes;
                                            }

                                            // Update Media Datas
                                            lMI = new MediaItem();
                                            lMI.ID.Value = _mediaItemID;
                                            // The media item must exist. Without it the clip is
                                            // skipped with a bad-value error.
                                            if (!lMI.LoadFromDB(false))
                                            {
                                                lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                continue;
                                            }

                                            // On effectue les traitement AssetItem
                                            List<AssetItem> lList = null;

                                            //Search AssetItem Guid in DB
                                            if (!lCurResume.AssetItemGuidIsNew && lCurResume.AssetItemGuid != Guid.Empty || (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdAssetItemGuid != Guid.Empty))
                                            {
                                                lAssetItem = new AssetItem();
                                                lAssetItem.Guid.Value = lXtClip.IPDirectorClipInfos.ipdAssetItemGuid;
                                                lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                lList = lAssetItem.SelectFromDB<AssetItem>(lMdb, false);
                                            }

                                            // Only the master clip falls back to the VarID, then
                                            // the UmID, then any online master asset item of this
                                            // media item. Later clips rely on the Guid alone and
                                            // otherwise get a new asset item.
                                            if (lIntClipPosInXmlFile == 0)
                                            {
                                                if (lList == null || lList.Count == 0)
                                                {
                                                    //Search AssetItem by VarID
                                                    if (lXtClip.XFileClipInfos != null && !String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileVarID))
                                                    {
                                                        lAssetItem = new AssetItem();
                                                        lAssetItem.VarID.Value = lXtClip.XFileClipInfos.xfileVarID;
                                                        lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Master;
                                                        lAssetItem.StorageID.Value = lMI.StorageID.Value;
                                                        lAssetItem.MediaItemID.Value = lMI.ID.Value;
                                                        lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                        lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                        lList = lAssetItem.SelectFromDB<AssetItem>(lMdb, false);
                                                    }
                                                }
                                                if (lList == null || lList.Count == 0)
                                                {
                                                    //Search AssetItem by UmID
                                                    if (lXtClip.XFileClipInfos != null && !String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileUmID))
                                                    {
                                                        lAssetItem = new AssetItem();
                                                        lAssetItem.ClipLouthID.Value = lXtClip.XFileClipInfos.xfileUmID;
                                                        lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Master;
                                                        lAssetItem.StorageID.Value = lMI.StorageID.Value;
                                                        lAssetItem.MediaItemID.Value = lMI.ID.Value;
                                                        lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                        lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                        lList = lAssetItem.SelectFromDB<AssetItem>(lMdb, false);
                                                    }
                                                }
                                                if (lList == null || lList.Count == 0)
                                                {
                                                    lAssetItem = new AssetItem();
                                                    lAssetItem.StorageID.Value = lMI.StorageID.Value;
                                                    lAssetItem.MediaItemID.Value = lMI.ID.Value;
                                                    lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                    lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                    lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Master;

                                                    lList = lAssetItem.SelectFromDB<AssetItem>(lMdb, false);
                                                }
                                            }

                                            // Exactly one match is required. Zero or several
                                            // matches both mean "not found", and a new asset item
                                            // is created further down.
                                            if (lList != null && lList.Count == 1)
                                            {
                                                lAssetItem = lList[0];

                                                // The match belongs to another media item. If that
                                                // media item's file path differs (compared
                                                // case-insensitively), the match is treated as
                                                // different material and dropped.
                                                if (lMI.ID.Value != lAssetItem.MediaItemID.Value)
                                                {
                                                    MediaItem lMediaItemAtNearline = new MediaItem();
                                                    lMediaItemAtNearline.ID.Value = lAssetItem.MediaItemID.Value;
                                                    if (!lMediaItemAtNearline.LoadFromDB(lMdb, false))
                                                    {
                                                        lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                        lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                        continue;
                                                    }
                                                    if (lMediaItemAtNearline.FullPath.Value.ToLower() != lFullFilePath.ToLower())
                                                    {
                                                        lIsAssetItemMatDiff = true;
                                                        lAssetItem = null;

                                                        // Equal XML revisions mean this file is a copy of
                                                        // the other one. That sets lIsNeedToBreakAsset.
                                                        if (lXT.Revision != null && lMediaItemAtNearline.XMLRevision.Value == lXT.Revision.Value)
                                                        {
                                                            lIsNeedToBreakAsset = true;
                                                        }
                                                        // The master clip may still reuse this media item's
                                                        // own single master asset item. Other clips get a
                                                        // new one.
                                                        if (lIntClipPosInXmlFile == 0)
                                                        {
                                                            lAssetItem = new AssetItem();
                                                            lAssetItem.StorageID.Value = lMI.StorageID.Value;
                                                            lAssetItem.MediaItemID.Value = lMI.ID.Value;
                                                            lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                            lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                            lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Master;

                                                            lList = lAssetItem.SelectFromDB<AssetItem>(lMdb, false);
                                                            if (lList != null && lList.Count == 1)
                                                            {
                                                                lAssetItem = lList[0];
                                                            }
                                                            else
                                                            {
                                                                lAssetItem = null;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lAssetItem = null;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                lAssetItem = null;
                                            }

                                            lList = null;

                                            DateTime lXtMaterialCreationDate = DateTime.MinValue;
                                            // The clip's material ID is preferred over the
                                            // file-level one. The creation date is read from it,
                                            // falling back to the AV file's creation time;
                                            // DateTime.MinValue means no date was found.
                                            if (!String.IsNullOrEmpty(lXtClip.XFileClipInfos.XfileXTMaterialID) || !String.IsNullOrEmpty(lXT.GeneralInfos.FileInfo.MaterialID))
                                            {
                                                string lMaterialID = "";
                                                if (!String.IsNullOrEmpty(lXtClip.XFileClipInfos.XfileXTMaterialID))
                                                {
                                                    lMaterialID = lXtClip.XFileClipInfos.XfileXTMaterialID;
                                                }
                                                else
                                                {
                                                    lMaterialID = lXT.GeneralInfos.FileInfo.MaterialID;
                                                }

                                                // Each character is narrowed to its low byte. This
                                                // assumes a single-byte material ID string;
                                                // characters above 255 lose their high byte.
                                                byte[] lMaterialIDAsByte = new byte[lMaterialID.Length];
                                                for (int i = 0; i < lMaterialID.Length; i++)
                                                {
                                                    lMaterialIDAsByte[i] = (byte)lMaterialID[i];
                                                }
                                                lXtMaterialCreationDate = MXFWrapper.ExtractCreationDateFromMaterialId(lMaterialIDAsByte);
                                                if (lXtMaterialCreationDate == DateTime.MinValue && !String.IsNullOrEmpty(_avFileName))
                                                {
                                                    FileInfo lAvFileInfo = new FileInfo(_avFileName);
                                                    // A failure reading the file time leaves MinValue,
                                                    // so no date is written below.
                                                    try { lXtMaterialCreationDate = lAvFileInfo.CreationTime; }
                                                    catch { }
                                                }
                                            }

                                            // No reusable asset item was found. Reuse the asset
                                            // named by the XML Guid if it exists; otherwise find
                                            // it through a server asset item with the same UmID
                                            // and material ID; otherwise create a new asset.
                                            if (lAssetItem == null)
                                            {
                                                lHasToCreateAsset = true;
                                                if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdAssetGuid != Guid.Empty)
                                                {
                                                    Asset lServerAsset = new Asset();
                                                    lServerAsset.Guid.Value = lXtClip.IPDirectorClipInfos.ipdAssetGuid;
                                                    List<Asset> lListAsset = lServerAsset.SelectFromDB<Asset>(lMdb, false);
                                                    // An XML asset Guid that is unknown or ambiguous
                                                    // leads to a new asset. That asset keeps the XML
                                                    // Guid (set below).
                                                    if (lListAsset.Count == 1)
                                                    {
                                                        lAsset = lListAsset[0];
                                                    }
                                                    else
                                                    {
                                                        lAsset = null;
                                                    }
                                                }
                                                else
                                                {
                                                    AssetItem lServerAssetItem = new AssetItem();

                                                    // The UmID and material ID must both be present. One
                                                    // alone is not trusted to identify the server asset.
                                                    if (!String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileUmID) && !String.IsNullOrEmpty(lXtClip.XFileClipInfos.XfileXTMaterialID))
                                                    {

                                                        lServerAssetItem.ClipLouthID.Value = lXtClip.XFileClipInfos.xfileUmID;
                                                        lServerAssetItem.ClipMaterialID.Value = lXtClip.XFileClipInfos.XfileXTMaterialID;
                                                        lServerAssetItem.SourceLouthID.Value = lXtClip.XFileClipInfos.xfileClipIDSrc;
                                                        lServerAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                        List<AssetItem> lListAssetItemServer = lServerAssetItem.SelectFromDB<AssetItem>(lMdb, false);

                                                        if (lListAssetItemServer.Count > 0)
                                                        {
                                                            lAsset = lListAssetItemServer[0].Asset;
                                                        }
                                                        else
                                                        {
                                                            lAsset = null;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lAsset = null;
                                                    }
                                                }
                                                if (lAsset == null)
                                                {
                                                    // New asset defaults: standard fill/key, interest
                                                    // level 0, user-bits primary TC, and the video
                                                    // format taken from the codec.
                                                    lAsset = new Asset();
                                                    lAsset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Standard;
                                                    lAsset.InterestLevel.Value = 0;
                                                    lAsset.PrimaryType.Value = CIPRemoteConstants.TC_PRIMARY.UserBits;
                                                    lAsset.VideoFormat.Value = (byte)lCodec.VideoFormat;

                                                    if (lXtMaterialCreationDate != DateTime.MinValue)
                                                    {
                                                        lAsset.CreationDate.Value = lXtMaterialCreationDate;
                                                    }

                                                    if (lXtClip.IPDirectorClipInfos != null)
                                                    {
                                                        if (lXtClip.IPDirectorClipInfos.ipdAssetGuid != Guid.Empty)
                                                        {
                                                            lAsset.Guid.Value = lXtClip.IPDirectorClipInfos.ipdAssetGuid;
                                                        }
                                                    }
                                                    // A failed insert or reload skips the clip with a
                                                    // bad-value error. The asset may already exist in
                                                    // the database at that point.
                                                    if (!lAsset.InsertInDB(lMdb, true))
                                                    {
                                                        lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                        lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                        continue;
                                                    }

                                                    // The ID is flagged as changed so that the reload
                                                    // uses the ID just assigned by the insert.
                                                    lAsset.ID.WasChanged = true;

                                                    if (!lAsset.LoadFromDB(lMdb, false))
                                                    {
                                                        lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                        lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                        continue;
                                                    }
                                                }
                                                if (lXtMaterialCreationDate != DateTime.MinValue)
                                                {
                                                    lAsset.CreationDate.Value = lXtMaterialCreationDate;
                                                }

                                                lAssetItem = new AssetItem();
                                                lAssetItem.AssetID.Value = lAsset.ID.Value;
                                                lAssetItem.MediaItemID.Value = lMI.ID.Value;
                                                lAssetItem.StorageID.Value = lMI.StorageID.Value;
                                                lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                                                // The asset may already have a media asset item on
                                                // this media item. If so, that item is reused and
                                                // the asset counts as existing (lHasToCreateAsset
                                                // false).
                                                lList = lAssetItem.SelectFromDB<AssetItem>(lMdb, false);
                                                if (lList.Count == 1)
                                                {
                                                    lAssetItem = lList[0];
                                                    lHasToCreateAsset = false;
                                                }
                                                else
                                                {
                                                    lAssetItem = new AssetItem();
                                                    lAssetItem.VideoFormat.Value = (byte)lXtMaterialVideoFormat;
                                                }

                                                AssetItem lVirtualAssetItem = null;

                                                Boolean lHasToCreateVirtualAssetItem = false;
                                                List<AssetItem> laiList;
                                                // A HiRes asset item of this asset that is already
                                                // saved (status not New) is authoritative for VarID,
                                                // UmID and material ID. If the file disagrees, its
                                                // values are kept and lMustHaveChangedTCRef asks for
                                                // the XML to be corrected.
                                                if (Asset.GetAssetItemFromAsset(lAsset.ID.Value, CIPRemoteConstants.AssetItemTypeModeFilter.Mode_HTTP | CIPRemoteConstants.AssetItemTypeModeFilter.Normal, true, out laiList))
                                                {
                                                    if (laiList != null && laiList.Count > 0)
                                                    {
                                                        foreach (AssetItem lCurVAI in laiList)
                                                        {
                                                            if (lCurVAI.Mode.Value == CIPRemoteConstants.Mode.HiRes && lCurVAI.Status.Value != CIPRemoteConstants.SQLStatus.New)
                                                            {
                                                                lHasToCreateVirtualAssetItem = true;
                                                                lVirtualAssetItem = lCurVAI;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }

                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                {
                                                    // A VarID that is blank or only spaces is ignored,
                                                    // so an empty tag never wipes the stored value.
                                                    if (!RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(lXtClip.XFileClipInfos.xfileVarID))
                                                    {
                                                        if (lHasToCreateVirtualAssetItem && lMode == CIPRemoteConstants.Mode.HiRes)
                                                        {
                                                            if (lVirtualAssetItem.VarID.Value.Trim() != lXtClip.XFileClipInfos.xfileVarID.Trim())
                                                            {
                                                                lMustHaveChangedTCRef = true;
                                                            }

                                                            lAssetItem.VarID.Value = lVirtualAssetItem.VarID.Value;
                                                        }
                                                        else
                                                        {
                                                            lAssetItem.VarID.Value = lXtClip.XFileClipInfos.xfileVarID.Trim();
                                                        }
                                                    }
                                                }
                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                {
                                                    if (!RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(lXtClip.XFileClipInfos.xfileUmID))
                                                    {
                                                        if (lHasToCreateVirtualAssetItem && lMode == CIPRemoteConstants.Mode.HiRes)
                                                        {
                                                            if (lVirtualAssetItem.ClipLouthID.Value.Trim() != lXtClip.XFileClipInfos.xfileUmID.Trim())
                                                            {
                                                                lMustHaveChangedTCRef = true;
                                                            }

                                                            lAssetItem.ClipLouthID.Value = lVirtualAssetItem.ClipLouthID.Value;
                                                        }
                                                        else
                                                        {
                                                            lAssetItem.ClipLouthID.Value = lXtClip.XFileClipInfos.xfileUmID.Trim();
                                                        }
                                                    }
                                                }
                                                // The material ID is taken only on Import, never on
                                                // Update. An existing material ID is not overwritten
                                                // from the XML.
                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import)
                                                {
                                                    string lClipMaterialID = null;

                                                    if (!String.IsNullOrEmpty (lXtClip.XFileClipInfos.XfileXTMaterialID)){
                                                        lClipMaterialID = lXtClip.XFileClipInfos.XfileXTMaterialID.Trim();
                                                    } else if (!String.IsNullOrEmpty (lXT.GeneralInfos.FileInfo.MaterialID)){
                                                        lClipMaterialID = lXT.GeneralInfos.FileInfo.MaterialID.Trim();
                                                    }

                                                    if (lClipMaterialID != null)
                                                    {
                                                        if (lHasToCreateVirtualAssetItem && lMode == CIPRemoteConstants.Mode.HiRes)
                                                        {
                                                            if (lVirtualAssetItem.ClipMaterialID.Value.Trim() != lClipMaterialID)
                                                            {
                                                                lMustHaveChangedTCRef = true;
                                                            }

                                                            lAssetItem.ClipMaterialID.Value = lVirtualAssetItem.ClipMaterialID.Value;
                                                        }
                                                        else
                                                        {
                                                            lAssetItem.ClipMaterialID.Value = lClipMaterialID;
                                                        }
                                                    }
                                                }
                                                if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                {
                                                    if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.LongClipName != null)
                                                        lAssetItem.Name.Value = lXtClip.IPDirectorClipInfos.LongClipName;
                                                    else if (lXtClip.XFileClipInfos.xfileClipName != null)
                                                        lAssetItem.Name.Value = lXtClip.XFileClipInfos.xfileClipName;
                                                }

                                                // "??" stays in the display key when the user number
                                                // cannot be resolved from the XML, the jog storage
                                                // serial, or its IP addresses.
                                                String lCamNumStr = "??";
                                                if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import)
                                                {
                                                    // Resolution order for the LSM user number: the XML
                                                    // value, then the online jog storage with that
                                                    // serial, then the online jog storage matching
                                                    // either IP address.
                                                    if (lXtClip.XFileClipInfos.xfileUserNb != null)
                                                    {
                                                        lCamNumStr = lXtClip.XFileClipInfos.xfileUserNb.Value.ToString("00");
                                                        lAssetItem.LsmNum.Value = (byte)lXtClip.XFileClipInfos.xfileUserNb.Value;
                                                    }
                                                    else if (lXtClip.XFileClipInfos.xfileSerialNumber != null)
                                                    {
                                                        Storage lSJ = new Storage();
                                                        lSJ.SerialNumber.Value = (int)lXtClip.XFileClipInfos.xfileSerialNumber;
                                                        lSJ.Type.Value = CIPRemoteConstants.StorageType.Jog;

                                                        if (lSJ.LoadFromDB(true))
                                                        {
                                                            lCamNumStr = lSJ.NumUser.Value.ToString("00");
                                                            lAssetItem.LsmNum.Value = lSJ.NumUser.Value;
                                                        }
                                                    }
                                                    else if (lXtClip.XFileClipInfos.xfileIPAddress1 != "" || lXtClip.XFileClipInfos.xfileIPAddress2 != "")
                                                    {
                                                        lSqlCmd = "SELECT * FROM Storage WHERE Type=@1 AND State=@2 AND ((IpAddress IS NOT NULL AND IpAddress != '' AND IpAddress =@3) OR (IpAddress2 IS NOT NULL AND IpAddress2 != '' AND IpAddress2 =@4))";

                                                        Storage lSJ = new Storage();
                                                        List<Storage> llStorage = new List<Storage>();
                                                        // Only the first matching storage row is used when
                                                        // several jogs share an address.
                                                        if (lSJ.SelectFromDB<Storage>(lSqlCmd, new object[] { (byte)CIPRemoteConstants.StorageType.Jog, (byte)CIPRemoteConstants.StorageStatus.Online, lXtClip.XFileClipInfos.xfileIPAddress1, lXtClip.XFileClipInfos.xfileIPAddress2 }, true, out llStorage) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                        {
                                                            if (llStorage != null && llStorage.Count > 0)
                                                            {
                                                                lCamNumStr = llStorage[0].NumUser.Value.ToString("00");
                                                                lAssetItem.LsmNum.Value = llStorage[0].NumUser.Value;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import)
                                                {
                                                    if (lXtClip.XFileClipInfos.xfileNumClip != null && lXtClip.XFileClipInfos.xfileCamera != null)
                                                    {
                                                        lAssetItem.LsmID.Value = (short)lXtClip.XFileClipInfos.xfileNumClip;
                                                        lAssetItem.Camera.Value = (char)lXtClip.XFileClipInfos.xfileCamera;
                                                        // Display key format is a three-digit clip number,
                                                        // the camera letter, '/', then the two-digit user
                                                        // number. For example, LsmID 7, camera 'B', user 3
                                                        // gives "007B/03".
                                                        lAssetItem.DisplayLsmKey.Value = String.Format("{0:D3}", lAssetItem.LsmID.Value) + lAssetItem.Camera.Value.ToString() + "/" + lCamNumStr;
                                                    }
                                                }
                                                if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import)
                                                {
                                                    if (lXtClip.XFileClipInfos.xfileCameraPref != null)
                                                    {
                                                        lAssetItem.CameraPref.Value = lXtClip.XFileClipInfos.xfileCameraPref.Value;
                                                    }
                                                }
                                                if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import)
                                                {
                                                    lAssetItem.SourceName.Value = GetCameraLabel(lAssetItem, lXtClip.XFileClipInfos);
                                                }

                                                if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                {
                                                    if (lXtClip.XFileClipInfos.xfileRating != null)
                                                    {
                                                        lAsset.InterestLevel.Value = (byte)lXtClip.XFileClipInfos.xfileRating;
                                                    }
                                                }

                                                if (lXtMaterialCreationDate != DateTime.MinValue)
                                                {
                                                    lAssetItem.MaterialCreationDate.Value = lXtMaterialCreationDate;
                                                }

                                                if (lXtClip.XFileClipInfos != null)
                                                {

                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                    {
                                                        if (lXtClip.XFileClipInfos.xfileShortIn != null)
                                                        {
                                                            lAssetItem.BorneIn.Value = lXtClip.XFileClipInfos.xfileShortIn.Value;
                                                        }
                                                    }
                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                    {
                                                        // With GrowingWithoutOut the out point is not yet
                                                        // known, so BorneOut is never written from the file.
                                                        if (lXtClip.XFileClipInfos.xfileShortOut != null && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                        {
                                                            lAssetItem.BorneOut.Value = lXtClip.XFileClipInfos.xfileShortOut.Value;
                                                        }
                                                    }
                                                }

                                                if (lXT.GeneralInfos != null)
                                                {
                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import)
                                                    {
                                                        // The master item takes offset, protect in and
                                                        // protect out from the file-level info. A slave
                                                        // prefers its own clip values and falls back to the
                                                        // file-level ones.
                                                        if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                        {
                                                            if (lXT.GeneralInfos.FileInfo.OffsetTC != null)
                                                            {
                                                                lAssetItem.OffsetTC.Value = (int)lXT.GeneralInfos.FileInfo.OffsetTC;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (lXtClip.XFileClipInfos.OffsetTC != null)
                                                            {
                                                                lAssetItem.OffsetTC.Value = (int)lXtClip.XFileClipInfos.OffsetTC;
                                                            }
                                                            else
                                                            {
                                                                if (lXT.GeneralInfos.FileInfo.OffsetTC != null)
                                                                {
                                                                    lAssetItem.OffsetTC.Value = (int)lXT.GeneralInfos.FileInfo.OffsetTC;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import)
                                                    {
                                                        if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                        {
                                                            if (lXT.GeneralInfos.FileInfo.IN != null)
                                                            {
                                                                lAssetItem.ProtectIn.Value = (uint)lXT.GeneralInfos.FileInfo.IN;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (lXtClip.XFileClipInfos.xfileLimitIn != null)
                                                            {
                                                                lAssetItem.ProtectIn.Value = (uint)lXtClip.XFileClipInfos.xfileLimitIn;
                                                            }
                                                            else
                                                            {
                                                                if (lXT.GeneralInfos.FileInfo.IN != null)
                                                                {
                                                                    lAssetItem.ProtectIn.Value = (uint)lXT.GeneralInfos.FileInfo.IN;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                    {
                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                        {
                                                            if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                            {
                                                                if (lXT.GeneralInfos.FileInfo.OUT != null)
                                                                {
                                                                    // A new out point earlier than the stored one (0
                                                                    // meaning unset) flags a shortened material
                                                                    // duration. After saving, the playlist elements that
                                                                    // use this asset item have their out bounds updated.
                                                                    if (lAssetItem.ProtectOut.Value != 0 && lAssetItem.ProtectOut.Value > (uint)lXT.GeneralInfos.FileInfo.OUT)
                                                                    {
                                                                        lHasChangedLsmMaterialDuration = true;
                                                                    }
                                                                    lAssetItem.ProtectOut.Value = (uint)lXT.GeneralInfos.FileInfo.OUT;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (lXtClip.XFileClipInfos.xfileLimitOut != null)
                                                                {
                                                                    if (lAssetItem.ProtectOut.Value != 0 && lAssetItem.ProtectOut.Value > (uint)lXtClip.XFileClipInfos.xfileLimitOut)
                                                                    {
                                                                        lHasChangedLsmMaterialDuration = true;
                                                                    }
                                                                    lAssetItem.ProtectOut.Value = (uint)lXtClip.XFileClipInfos.xfileLimitOut;
                                                                }
                                                                else
                                                                {
                                                                    if (lXT.GeneralInfos.FileInfo.OUT != null)
                                                                    {
                                                                        if (lAssetItem.ProtectOut.Value != 0 && lAssetItem.ProtectOut.Value > (uint)lXT.GeneralInfos.FileInfo.OUT)
                                                                        {
                                                                            lHasChangedLsmMaterialDuration = true;
                                                                        }
                                                                        lAssetItem.ProtectOut.Value = (uint)lXT.GeneralInfos.FileInfo.OUT;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // The asset item is always re-attached to this
                                                // asset, media item, storage and directory, and
                                                // marked online media, whatever the lookup path was.
                                                lAssetItem.AssetID.Value = lAsset.ID.Value;
                                                lAssetItem.MediaItemID.Value = lMI.ID.Value;
                                                lAssetItem.StorageID.Value = lMI.StorageID.Value;
                                                lAssetItem.DirectoryID.Value = lMI.DirectoryID.Value;
                                                lAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.Media;
                                                lAssetItem.IsTrain.Value = false;

                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                // The progress timecode is reset on every import.
                                                lAssetItem.ProgressTimeCode.Value = TimeCode.Empty;

                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import)
                                                {
                                                    Guid lAssetItemGuid = Guid.Empty;

                                                    // The asset item Guid comes from the XML or the
                                                    // resume entry. A new Guid is generated when the
                                                    // material differs, when no Guid is known, or when
                                                    // the known Guid is already used by another asset
                                                    // item, so Guids stay unique.
                                                    if (!lIsAssetItemMatDiff)
                                                    {
                                                        if (lHasToCreateAsset)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdAssetItemGuid != Guid.Empty)
                                                                lAssetItemGuid = lXtClip.IPDirectorClipInfos.ipdAssetItemGuid;
                                                            else
                                                                lAssetItemGuid = lCurResume.AssetItemGuid;

                                                            if (lAssetItemGuid != Guid.Empty)
                                                            {
                                                                lSqlCmd = "SELECT 0 FROM AssetItem WHERE Guid=@1";
                                                                object lValue = null;
                                                                if (lMdb.Scalar(ref lValue, lSqlCmd, lAssetItemGuid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                {
                                                                    if (lValue != null && lValue != DBNull.Value)
                                                                    {
                                                                        // XML needs to be change with new GUID
                                                                        lIsAssetItemMatDiff = true;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // New asset item && new asset : we must generate the assetItem GUID
                                                                lIsAssetItemMatDiff = true;
                                                            }
                                                        }
                                                    }

                                                    if (lIsAssetItemMatDiff)
                                                    {
                                                        lAssetItem.Guid.Value = Guid.NewGuid();
                                                        if (lXtClip.IPDirectorClipInfos != null)
                                                        {
                                                            // Clearing the XML Guid makes the XPLNetworkShared
                                                            // step below write the new Guid back into the file.
                                                            lXtClip.IPDirectorClipInfos.ipdAssetItemGuid = Guid.Empty;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lAssetItem.Guid.Value = lAssetItemGuid;
                                                    }

                                                }

                                                // On Import the first clip becomes master and every
                                                // other clip becomes a slave, replacing any value
                                                // found on a reused item.
                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import)
                                                {
                                                    if (lIntClipPosInXmlFile == 0)
                                                    {
                                                        lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Master;
                                                    }
                                                    else
                                                    {
                                                        lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Slave;
                                                    }
                                                }

                                                // A failed save or reload skips the clip with a
                                                // bad-value error.
                                                if (!lAssetItem.SaveIntoDB(lMdb, true))
                                                {
                                                    lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                    lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                    continue;
                                                }

                                                lAssetItem.ID.WasChanged = true;

                                                if (!lAssetItem.LoadFromDB(lMdb, false))
                                                {
                                                    lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                    lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                // An existing asset item adopts the Guid from the
                                                // XML, in Monitoring mode or on an ID update of
                                                // non-Xfile metadata. This happens only if no other
                                                // asset item already uses that Guid; otherwise the
                                                // conflict is logged and the old Guid is kept.
                                                if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Monitoring || (lCurResume.OperationForID == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                {
                                                    Guid lServerXtAIGuid = Guid.Empty;
                                                    if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdAssetItemGuid != Guid.Empty)
                                                    {
                                                        lServerXtAIGuid = lXtClip.IPDirectorClipInfos.ipdAssetItemGuid;
                                                    }

                                                    if (lServerXtAIGuid != Guid.Empty && lServerXtAIGuid != lAssetItem.Guid.Value)
                                                    {

                                                        lSqlCmd = "SELECT 0 FROM AssetItem WHERE Guid=@1";
                                                        object lValue = null;
                                                        if (lMdb.Scalar(ref lValue, lSqlCmd, lServerXtAIGuid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                        {
                                                            if (lValue == null || lValue == DBNull.Value)
                                                            {
                                                                Log.CLog.Log.AddLog(m_LogType, String.Format("ImportMetadata_V2 {0}: Changing AssetItemGuid (old:{1} new:{2})", _jobDoc.BaseURI, lAssetItem.Guid.Value, lServerXtAIGuid));
                                                                lAssetItem.Guid.Value = lServerXtAIGuid;
                                                                lSqlCmd = "UPDATE AssetItem SET Guid=@1 WHERE ID=@2";
                                                                int lRowAffected;
                                                                lMdb.Update(out lRowAffected, lSqlCmd, new object[] { lAssetItem.Guid.Value, lAssetItem.ID.Value });
                                                            }
                                                            else
                                                            {
                                                                Log.CLog.Log.AddLog(m_LogType, String.Format("ImportMetadata_V2 {0}: Error while changing AssetItemGuid (old:{1} new:{2}) new is already used!!!", _jobDoc.BaseURI, lAssetItem.Guid.Value, lServerXtAIGuid));
                                                            }
                                                        }

                                                    }
                                                }
                                                else if (lIsAssetItemMatDiff && lXtClip.IPDirectorClipInfos != null)
                                                {
                                                    lXtClip.IPDirectorClipInfos.ipdAssetItemGuid = Guid.Empty;
                                                }

                                                // The resume entry can ask to detach this item from
                                                // its asset before the asset is reloaded.
                                                if (lCurResume.NeedBreakAsset)
                                                {
                                                    Boolean lIsAssetBroken;
                                                    lAssetItem.BreakAssetCoherence(false, out lIsAssetBroken);
                                                }

                                                // Reload the asset the item now points to, since
                                                // BreakAssetCoherence may have moved it.
                                                lAsset = new Asset();
                                                lAsset.ID.Value = lAssetItem.AssetID.Value;
                                                if (!lAsset.LoadFromDB(lMdb, false))
                                                {
                                                    lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                    lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                    continue;
                                                }
                                            }

                                            if (lCurResume.OperationForID == OperationResume.OperationType.Import)
                                            {
                                                if (lXtMaterialCreationDate != DateTime.MinValue)
                                                {
                                                    lAsset.CreationDate.Value = lXtMaterialCreationDate;
                                                    lAssetItem.MaterialCreationDate.Value = lXtMaterialCreationDate;
                                                }
                                            }

                                            // In XPLNetworkShared mode any missing asset or asset
                                            // item Guid is written back into the XML clip node.
                                            // Guids are written only for media items, and
                                            // _modifPending tells the caller to save the file.
                                            if (_managingMode == CIPRemoteConstants.NearlineManagingMode.XPLNetworkShared)
                                            {

                                                if (lXtClip.IPDirectorClipInfos != null)
                                                {
                                                    if (lXtClip.IPDirectorClipInfos.ipdAssetGuid == Guid.Empty || lXtClip.IPDirectorClipInfos.ipdAssetItemGuid == Guid.Empty)
                                                    {
                                                        if (lXtClip.IPDirectorClipInfos.ipdAssetGuid != Guid.Empty)
                                                        {
                                                            if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                            {
                                                                lXtClip.IPDirectorClipInfos.UpdateAssetItemGuid(lAssetItem.Guid.Value, false);
                                                                _modifPending = true;
                                                            }
                                                        }
                                                        else if (lXtClip.IPDirectorClipInfos.ipdAssetItemGuid != Guid.Empty)
                                                        {
                                                            lXtClip.IPDirectorClipInfos.UpdateAssetGuid(lAsset.Guid.Value, false);
                                                            _modifPending = true;
                                                        }
                                                        else
                                                        {
                                                            if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                            {
                                                                lXtClip.IPDirectorClipInfos.UpdateAssetItemGuid(lAssetItem.Guid.Value, false);
                                                            }
                                                            lXtClip.IPDirectorClipInfos.UpdateAssetGuid(lAsset.Guid.Value, false);
                                                            _modifPending = true;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A clip without an IPDirector node gets one,
                                                    // holding both Guids.
                                                    lXtClip.AddIPDirectorClipInfoNode();
                                                    lXtClip.IPDirectorClipInfos.UpdateAssetGuid(lAsset.Guid.Value, false);
                                                    lXtClip.IPDirectorClipInfos.UpdateAssetItemGuid(lAssetItem.Guid.Value, false);
                                                    _modifPending = true;
                                                }
                                            }

                                            // Actions uniquement sur le premier AssetItem MASTER
                                            if (lMI != null)
                                            {

                                                // Media-level codec fields are updated only from the
                                                // master item. Online and Updated are set for every
                                                // clip that has an AV file.
                                                if (lLsmFileAccessible)
                                                {
                                                    if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                    {

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            lMI.Mode.Value = lMode;
                                                        }

                                                        lMI.NbChannelAV.Value = lAssetItem.NbChannelAV.Value;
                                                        if (lCodec.AspectRatioWasChanged)
                                                        {
                                                            lMI.AspectRatio.Value = (byte)lCodec.AspectRatio;
                                                        }
                                                        if (lCodec.VideoFormatWasChanged)
                                                        {
                                                            lMI.VideoFormat.Value = (byte)lCodec.VideoFormat;
                                                        }
                                                        if (lCodec.IpdVideoFormatWasChanged)
                                                        {
                                                            lMI.IpdVideoFormat.Value = (int)lCodec.IpdVideoFormat;
                                                        }
                                                        if (lCodec.VideoFrequencyWasChanged)
                                                        {
                                                            lMI.VideoFrequency.Value = (byte)lCodec.VideoFrequency;
                                                        }
                                                        if (lCodec.VideoCodecWasChanged)
                                                        {
                                                            lMI.VideoCompressionType.Value = (byte)lCodec.VideoCodec;
                                                        }
                                                        if (lCodec.VideoBitRateWasChanged)
                                                        {
                                                            lMI.VideoCompressionRatio.Value = (byte)lCodec.VideoBitRate;
                                                        }
                                                        if (lCodec.AudioTypeWasChanged)
                                                        {
                                                            lMI.AudioType.Value = (byte)lCodec.AudioType;
                                                        }
                                                        if (lCodec.VideoWrapperWasChanged)
                                                        {
                                                            lMI.FileWrapper.Value = (Int32)lCodec.VideoWrapper;
                                                        }
                                                    }

                                                    lMI.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                    lMI.Status.Value = CIPRemoteConstants.SQLStatus.Updated;

                                                    if (!lMI.UpdateInDB(lMdb, false))
                                                    {
                                                        lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                        lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                        continue;
                                                    }
                                                }
                                            }

                                            #endregion
                                        }

                                        if (lAssetItem != null)
                                        {
                                            #region SAVE SUSPICIOUS XFILE INFORMATIONS

                                            // Re-asserts master on Import for the first clip in
                                            // case the reloaded row says otherwise.
                                            if (lLsmFileAccessible && lCurResume.OperationForID == OperationResume.OperationType.Import && lIntClipPosInXmlFile == 0)
                                            {
                                                lAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.Master;
                                            }

                                            if (!lHasToCreateAsset)
                                            {
                                                lAsset = new Asset();
                                                lAsset.ID.Value = lAssetItem.AssetID.Value;
                                                if (!lAsset.LoadFromDB(lMdb, false))
                                                {
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.Clip_Unregister, lXtClip.IPDirectorClipInfos.ipdAssetGuid.ToString(), "AssetGUID", "An error occured while getting the Clip from the Clip Element"));
                                                }
                                                else if (lXtClip.IPDirectorClipInfos != null)
                                                {
                                                    // The XML names a different asset than the one the
                                                    // item belongs to. If that asset exists, the item is
                                                    // moved to it and clients receive a delete from the
                                                    // old asset followed by a create on the new one. If
                                                    // it does not exist, the current asset simply takes
                                                    // the XML Guid.
                                                    if (lXtClip.IPDirectorClipInfos.ipdAssetGuid != Guid.Empty && lAsset.Guid.Value != lXtClip.IPDirectorClipInfos.ipdAssetGuid)
                                                    {
                                                        Guid lOldAssetGuid = lAsset.Guid.Value;
                                                        Asset lWhereAsset = new Asset();
                                                        lWhereAsset.Guid.Value = lXtClip.IPDirectorClipInfos.ipdAssetGuid;
                                                        List<Asset> lLSAsset = lWhereAsset.SelectFromDB<Asset>(lMdb, false);
                                                        if (lLSAsset.Count == 1)
                                                        {
                                                            lAsset = null;
                                                            lAsset = lLSAsset[0];
                                                            lAssetItem.OldAssetID.Value = lAssetItem.AssetID.Value;
                                                            lAssetItem.AssetID.Value = lAsset.ID.Value;
                                                            // Null, Deleted or Created status is turned into
                                                            // Updated/Online so the item is visible after the
                                                            // move. The same rule is applied again before the
                                                            // final save.
                                                            if (lAssetItem.Status.IsNull || (int)lAssetItem.Status.Value == (int)CIPRemoteConstants.SQLStatus.Deleted || lAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.Created)
                                                            {
                                                                lAssetItem.Status.Value = CIPRemoteConstants.SQLStatus.Updated;
                                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                            }

                                                            if (lAssetItem.UpdateInDB(true))
                                                            {
                                                                Clip.CheckAssetItemWithMediaMatID(lAssetItem.ID.Value);
                                                                Asset.UpdateVirtualLsmIDFromAsset(lAssetItem.AssetID.Value, out lVirtualLsmIDUpdated);

                                                                Clip lClip = new Clip();
                                                                if (!lAssetItem.ID.IsNull) lClip.IPClipID.Value = lAssetItem.ID.Value;
                                                                if (!lAssetItem.AssetID.IsNull) lClip.AssetID.Value = lAssetItem.AssetID.Value;
                                                                if (!lAssetItem.Guid.IsNull) lClip.Guid.Value = lAssetItem.Guid.Value;
                                                                if (!lAsset.Guid.IsNull) lClip.AssetGuid.Value = lAsset.Guid.Value;
                                                                if (!lAssetItem.Name.IsNull) lClip.IPClipName.Value = lAssetItem.Name.Value;
                                                                if (!lAssetItem.LsmSerialNum.IsNull) lClip.LsmSerialNum.Value = lAssetItem.LsmSerialNum.Value;
                                                                if (!lAssetItem.LsmID.IsNull) lClip.LsmID.Value = lAssetItem.LsmID.Value;
                                                                if (!lAssetItem.ClipLouthID.IsNull) lClip.ClipLouthID.Value = lAssetItem.ClipLouthID.Value;
                                                                if (!lAssetItem.VarID.IsNull) lClip.VarID.Value = lAssetItem.VarID.Value;
                                                                if (!lAssetItem.ClipMaterialID.IsNull) lClip.ClipMaterialID.Value = lAssetItem.ClipMaterialID.Value;
                                                                if (!lAssetItem.Type.IsNull) lClip.AssetItemType.Value = lAssetItem.Type.Value;

                                                                // The notification carries the owner ID from the
                                                                // XML, or 0 when it is absent.
                                                                if (lXtClip.IPDirectorClipInfos.ipdOwnerID != null)
                                                                {
                                                                    m_AVSP.IpClientAssetItemNotify.BroadCastAssetItemDeleted(lAssetItem.ID.Value, new IpNumOpDB(), (int)(lXtClip.IPDirectorClipInfos.ipdOwnerID.Value), lAssetItem.OldAssetID.Value, lAssetItem.Guid.Value, lOldAssetGuid, lClip);
                                                                    m_AVSP.IpClientAssetItemNotify.BroadcastAssetItemCreated(lAssetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), (int)lXtClip.IPDirectorClipInfos.ipdOwnerID.Value, lAssetItem.AssetID.Value);
                                                                }
                                                                else
                                                                {
                                                                    m_AVSP.IpClientAssetItemNotify.BroadCastAssetItemDeleted(lAssetItem.ID.Value, new IpNumOpDB(), 0, lAssetItem.OldAssetID.Value, lAssetItem.Guid.Value, lOldAssetGuid, lClip);
                                                                    m_AVSP.IpClientAssetItemNotify.BroadcastAssetItemCreated(lAssetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), 0, lAssetItem.AssetID.Value);
                                                                }
                                                                m_AVSP.IpClientLoggingCommand.checkAssociation(m_AVSP.MyMachineID, (byte)CIPRemoteConstants.AccessStatsElemType.Media, (byte)CIPRemoteConstants.AccessStatsAction.Created, lAssetItem.AssetID.Value, out lAccessID);

                                                                if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media && lCurResume.OperationForMetadata != OperationResume.OperationType.Update)
                                                                {
                                                                    // Starts at the maximum value. It is only used if a
                                                                    // master synchro database number is returned.
                                                                    uint lCatalogDbNum = 0xFF;
                                                                    lCatalogDbNum = uint.MaxValue;
                                                                    if (VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.GetNumRoutageSynchroDBMaster(out lCatalogDbNum) && lCatalogDbNum >= 0)
                                                                    {
                                                                        m_AVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBestByClipID(lCatalogDbNum, (byte)CIPRemoteConstants.AccessStatsElemType.Media, lAssetItem.ID.Value, 0, false, out lAccessID);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lAsset.Guid.Value = lXtClip.IPDirectorClipInfos.ipdAssetGuid;
                                                            lSqlCmd = "UPDATE Asset SET Guid=@1 WHERE ID=@2";
                                                            lMdb.Update(out lRes, lSqlCmd, new object[] { lAsset.Guid.Value, lAsset.ID.Value });
                                                        }
                                                        lLSAsset = null;
                                                        lWhereAsset = null;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // No asset move here, so only the virtual LSM ID of
                                                // the asset is refreshed.
                                                Asset.UpdateVirtualLsmIDFromAsset(lAssetItem.AssetID.Value, out lVirtualLsmIDUpdated);
                                            }

                                            #endregion

                                            if (lAsset != null && !lAsset.ID.IsNull)
                                            {
                                                //Retrieve vrtual asset item
                                                AssetItem lVirtualAssetItem = null;
                                                // True when the asset has a HiRes asset item. Its
                                                // stored timecodes and IDs then override the values
                                                // computed from the XML, and every difference raises
                                                // lMustHaveChangedTCInOut or lMustHaveChangedTCRef.
                                                // Overridden clip fields get WasChanged = false so
                                                // they are not written back.
                                                Boolean lIsVirtualAssetLoadedFromDB = false;
                                                List<AssetItem> laiList;
                                                if (Asset.GetAssetItemFromAsset(lAsset.ID.Value, CIPRemoteConstants.AssetItemTypeModeFilter.Mode_HTTP | CIPRemoteConstants.AssetItemTypeModeFilter.Normal, true, out laiList))
                                                {
                                                    if (laiList != null)
                                                    {
                                                        // No break: when several HiRes items exist, the last
                                                        // one in the list is used.
                                                        foreach (AssetItem cAssetItem in laiList)
                                                        {
                                                            if (cAssetItem.Mode.Value == CIPRemoteConstants.Mode.HiRes)
                                                            {
                                                                lIsVirtualAssetLoadedFromDB = true;
                                                                lVirtualAssetItem = cAssetItem;
                                                            }
                                                        }
                                                    }
                                                }

                                                Clip lClip = new Clip();
                                                lClip.IPClipID.Value = lAssetItem.ID.Value;
                                                if (lClip.LoadFromDBEx(false))
                                                {

                                                    if (lLsmFileAccessible)
                                                    {
                                                        if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                        {
                                                            // Clip recording status follows the file's growing
                                                            // state: not growing gives Created, growing gives
                                                            // Incomplete, and growing without an out point gives
                                                            // Rec. It is only set when different, so WasChanged
                                                            // stays false otherwise.
                                                            switch (lXT.GeneralInfos.FileGrowing)
                                                            {
                                                                case TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.NotGrowing:
                                                                    if (lClip.DiffStatus.IsNull || lClip.DiffStatus.Value != CIPRemoteConstants.LsmClipStatus.Created)
                                                                    {
                                                                        lClip.DiffStatus.Value = CIPRemoteConstants.LsmClipStatus.Created;
                                                                    }
                                                                    break;

                                                                case TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.Growing:
                                                                    if (lClip.DiffStatus.IsNull || lClip.DiffStatus.Value != CIPRemoteConstants.LsmClipStatus.Incomplete)
                                                                    {
                                                                        lClip.DiffStatus.Value = CIPRemoteConstants.LsmClipStatus.Incomplete;
                                                                    }
                                                                    break;

                                                                case TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut:
                                                                    if (lClip.DiffStatus.IsNull || lClip.DiffStatus.Value != CIPRemoteConstants.LsmClipStatus.Rec)
                                                                    {
                                                                        lClip.DiffStatus.Value = CIPRemoteConstants.LsmClipStatus.Rec;
                                                                    }
                                                                    break;
                                                            }
                                                        }

                                                        if (lXtClip.XFileClipInfos != null)
                                                        {
                                                            if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                            {
                                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                                {
                                                                    if (lXtClip.XFileClipInfos.xfileVarID != null)
                                                                    {
                                                                        if (lIsVirtualAssetLoadedFromDB && lMode == CIPRemoteConstants.Mode.HiRes)
                                                                        {
                                                                            if (lVirtualAssetItem.VarID.Value.Trim() != lXtClip.XFileClipInfos.xfileVarID.Trim())
                                                                            {
                                                                                lMustHaveChangedTCRef = true;
                                                                            }

                                                                            lClip.VarID.Value = lVirtualAssetItem.VarID.Value;
                                                                            lClip.VarID.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.VarID.Value = lXtClip.XFileClipInfos.xfileVarID.Trim();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                            {
                                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                                {
                                                                    if (lXtClip.XFileClipInfos.xfileUmID != null)
                                                                    {
                                                                        if (lIsVirtualAssetLoadedFromDB && lMode == CIPRemoteConstants.Mode.HiRes)
                                                                        {
                                                                            if (lVirtualAssetItem.ClipLouthID.Value.Trim() != lXtClip.XFileClipInfos.xfileUmID.Trim())
                                                                            {
                                                                                lMustHaveChangedTCRef = true;
                                                                            }


                                                                            lClip.ClipLouthID.Value = lVirtualAssetItem.ClipLouthID.Value;
                                                                            lClip.ClipLouthID.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.ClipLouthID.Value = lXtClip.XFileClipInfos.xfileUmID.Trim();
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                            {
                                                                if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                                {
                                                                    string lClipMaterialID = null;

                                                                    if (!String.IsNullOrEmpty(lXtClip.XFileClipInfos.XfileXTMaterialID)){
                                                                        lClipMaterialID = lXtClip.XFileClipInfos.XfileXTMaterialID.Trim();
                                                                    } else if (!String.IsNullOrEmpty (lXT.GeneralInfos.FileInfo.MaterialID)){
                                                                        lClipMaterialID = lXT.GeneralInfos.FileInfo.MaterialID.Trim();
                                                                    } else {
                                                                        // With no material ID anywhere, a new Louth ID is
                                                                        // generated and stored back into the parsed file
                                                                        // info. All later clips of this file then share it.
                                                                        lClipMaterialID = IDGeneratorWrapper.GenerateNewIdLouth();

                                                                        lXT.GeneralInfos.FileInfo.MaterialID = lClipMaterialID;
                                                                    }

                                                                    // An empty UmID falls back to the material ID.
                                                                    if (String.IsNullOrEmpty(lClip.ClipLouthID.Value))
                                                                        lClip.ClipLouthID.Value = lClipMaterialID;

                                                                    if (lClipMaterialID != null)
                                                                    {
                                                                        if (lIsVirtualAssetLoadedFromDB && lMode == CIPRemoteConstants.Mode.HiRes)
                                                                        {
                                                                            if (lVirtualAssetItem.ClipMaterialID.Value.Trim() != lClipMaterialID)
                                                                            {
                                                                                lMustHaveChangedTCRef = true;
                                                                            }


                                                                            lClip.ClipMaterialID.Value = lVirtualAssetItem.ClipMaterialID.Value;
                                                                            lClip.ClipMaterialID.WasChanged = false;

                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.ClipMaterialID.Value = lClipMaterialID;
                                                                        }

                                                                        byte[] lMaterialIDAsByte = new byte[lClipMaterialID.Length];
                                                                        for (int i = 0; i < lClipMaterialID.Length; i++)
                                                                        {
                                                                            lMaterialIDAsByte[i] = (byte)lClipMaterialID[i];
                                                                        }
                                                                        DateTime lXtMaterialCreationDate = MXFWrapper.ExtractCreationDateFromMaterialId(lMaterialIDAsByte);
                                                                        if (lXtMaterialCreationDate == DateTime.MinValue && !String.IsNullOrEmpty(_avFileName))
                                                                        {
                                                                            FileInfo lFileInfo = new FileInfo(_avFileName);
                                                                            try { lXtMaterialCreationDate = lFileInfo.CreationTime; }
                                                                            catch { }
                                                                        }
                                                                        if (lXtMaterialCreationDate != DateTime.MinValue)
                                                                        {
                                                                            lAssetItem.MaterialCreationDate.Value = lXtMaterialCreationDate;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.LongClipName != null)
                                                                {
                                                                    lMustHaveChangedClipName = true;
                                                                    lClip.IPClipName.Value = lXtClip.IPDirectorClipInfos.LongClipName;
                                                                }
                                                                else if (lXtClip.XFileClipInfos.xfileClipName != null)
                                                                {
                                                                    lMustHaveChangedClipName = true;
                                                                    lClip.IPClipName.Value = lXtClip.XFileClipInfos.xfileClipName;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // When metadata is not being applied, the clip name
                                                                // counts as supplied so that it is not cleared
                                                                // below. The same pattern is used for the other
                                                                // groups.
                                                                lMustHaveChangedClipName = true;
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                            {
                                                                if (lXtClip.XFileClipInfos.xfileSerialNumber != null)
                                                                {
                                                                    lClip.LsmSerialNum.Value = (int)lXtClip.XFileClipInfos.xfileSerialNumber;
                                                                }
                                                            }

                                                            String lCamNumStr = "??";
                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                            {
                                                                if (lXtClip.XFileClipInfos.xfileNumClip != null)
                                                                {
                                                                    lClip.LsmID.Value = (short)lXtClip.XFileClipInfos.xfileNumClip;
                                                                }
                                                                if (lXtClip.XFileClipInfos.xfileCamera != null)
                                                                {
                                                                    lClip.Camera.Value = (char)lXtClip.XFileClipInfos.xfileCamera;
                                                                }
                                                                if (lXtClip.XFileClipInfos.xfileUserNb != null)
                                                                {
                                                                    lCamNumStr = ((byte)(lXtClip.XFileClipInfos.xfileUserNb)).ToString("00");
                                                                }
                                                                else
                                                                {
                                                                    if (lXtClip.XFileClipInfos.xfileSerialNumber != null)
                                                                    {
                                                                        Storage lSJ = new Storage();
                                                                        lSJ.SerialNumber.Value = (int)lXtClip.XFileClipInfos.xfileSerialNumber;
                                                                        lSJ.Type.Value = CIPRemoteConstants.StorageType.Jog;

                                                                        if (lSJ.LoadFromDB(true))
                                                                        {
                                                                            lCamNumStr = ((byte)(lSJ.NumUser.Value)).ToString("00");
                                                                        }
                                                                    }
                                                                    else if (lXtClip.XFileClipInfos.xfileIPAddress1 != "" || lXtClip.XFileClipInfos.xfileIPAddress2 != "")
                                                                    {
                                                                        lSqlCmd = "SELECT * FROM Storage WHERE Type=@1 AND State=@2 AND ((IpAddress IS NOT NULL AND IpAddress != '' AND IpAddress =@3) OR (IpAddress2 IS NOT NULL AND IpAddress2 != '' AND IpAddress2 =@4))";

                                                                        Storage lSJ = new Storage();
                                                                        List<Storage> llStorage = new List<Storage>();
                                                                        if (lSJ.SelectFromDB<Storage>(lSqlCmd, new object[] { (byte)CIPRemoteConstants.StorageType.Jog, (byte)CIPRemoteConstants.StorageStatus.Online, lXtClip.XFileClipInfos.xfileIPAddress1, lXtClip.XFileClipInfos.xfileIPAddress2 }, true, out llStorage) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                        {
                                                                            if (llStorage != null && llStorage.Count > 0)
                                                                            {
                                                                                lCamNumStr = ((byte)(llStorage[0].NumUser.Value)).ToString("00");
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (lXtClip.XFileClipInfos.xfileNumClip != null && lXtClip.XFileClipInfos.xfileCamera != null)
                                                                {
                                                                    lClip.DisplayLsmKey.Value = String.Format("{0:D3}", lClip.LsmID.Value) + lClip.Camera.Value.ToString() + "/" + lCamNumStr;
                                                                }
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                            {
                                                                if (lXtClip.XFileClipInfos.xfileCameraPref != null)
                                                                {
                                                                    lClip.CameraPref.Value = lXtClip.XFileClipInfos.xfileCameraPref.Value;
                                                                }
                                                            }
                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                            {
                                                                lClip.SourceName.Value = GetCameraLabel(lAssetItem, lXtClip.XFileClipInfos);
                                                            }
                                                            // The clip video format is always overwritten with
                                                            // the codec-derived LSM standard, ignoring any
                                                            // per-clip value.
                                                            lXtClip.XFileClipInfos.xfileVideoFormat = lXtMaterialVideoFormat;
                                                            if (lXtClip.XFileClipInfos.xfileVideoFormat != null)
                                                            {
                                                                // A non-zero LTC in-point is the anchor for
                                                                // time-of-day timecodes. Limits and out points are
                                                                // derived from it as frame offsets.
                                                                if (lXtClip.XFileClipInfos.xfileShort_IN_LTCTC != 0)
                                                                {
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {

                                                                        // The timecode uses the clip's video standard so
                                                                        // frame arithmetic follows its frame rate.
                                                                        TimeCode lTC = new TimeCode((CIPRemoteConstants.LSM_Video)lXtClip.XFileClipInfos.xfileVideoFormat);
                                                                        lTC.FromUInt64ForOCX(lXtClip.XFileClipInfos.xfileShort_IN_LTCTC);

                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {

                                                                            if (lVirtualAssetItem.AssetItemTodTCIn.Value != lTC)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;

                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TCInTOD Xml = " + lTC.ToString() + " / TCInTOD AItem XTHi = " + lVirtualAssetItem.AssetItemTodTCIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.TCInTOD.Value = lVirtualAssetItem.AssetItemTodTCIn.Value;
                                                                            lClip.TCInTOD.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.TCInTOD.Value = lTC;
                                                                        }

                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                                    {

                                                                        // Limit in = TC in minus (short in minus limit in).
                                                                        // For example, TC in 10:00:10:00 with short in 250
                                                                        // and limit in 0 gives 10:00:00:00 at 25 fps. The
                                                                        // file-level IN is used when the clip has no limit.
                                                                        TimeCode lTCDebMat = (TimeCode)lClip.TCInTOD.Value.Clone();

                                                                        if (lXtClip.XFileClipInfos.xfileLimitIn != null)
                                                                            lTCDebMat = lTCDebMat - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXtClip.XFileClipInfos.xfileLimitIn);
                                                                        else
                                                                            lTCDebMat = lTCDebMat - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXT.GeneralInfos.FileInfo.IN);

                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {
                                                                            if (lVirtualAssetItem.AssetItemTodLimitIn.Value != lTCDebMat)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;

                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TCTodLimitIn Xml = " + lTCDebMat.ToString() + " / TCTodLimitIn AItem XTHi = " + lVirtualAssetItem.AssetItemTodLimitIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.LimitInTOD.Value = lVirtualAssetItem.AssetItemTodLimitIn.Value;
                                                                            lClip.LimitInTOD.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.LimitInTOD.Value = lTCDebMat;
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            TimeCode lTCFinMat = (TimeCode)lClip.TCInTOD.Value.Clone();
                                                                            // TC out = TC in plus (short out minus short in)
                                                                            // frames. For example, 10:00:10:00 plus 500 frames
                                                                            // gives 10:00:30:00 at 25 fps.
                                                                            lTCFinMat = lTCFinMat + (long)(lXtClip.XFileClipInfos.xfileShortOut - lXtClip.XFileClipInfos.xfileShortIn);

                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {
                                                                                if (lVirtualAssetItem.AssetItemTodTCOut.Value != lTCFinMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TCTodTCOut Xml = " + lTCFinMat.ToString() + " / TCTodTCOut AItem XTHi = " + lVirtualAssetItem.AssetItemTodTCOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.TCOutTOD.Value = lVirtualAssetItem.AssetItemTodTCOut.Value;
                                                                                lClip.TCOutTOD.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.TCOutTOD.Value = lTCFinMat;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            TimeCode lLimMatOut = (TimeCode)lClip.TCInTOD.Value.Clone();

                                                                            // Limit out = TC in plus (limit out minus short in),
                                                                            // with the file-level OUT as fallback. The cast to
                                                                            // uint happens before the subtraction.
                                                                            if (lXtClip.XFileClipInfos.xfileLimitOut != null)
                                                                                lLimMatOut = lLimMatOut + (long)((uint)lXtClip.XFileClipInfos.xfileLimitOut - lXtClip.XFileClipInfos.xfileShortIn);
                                                                            else
                                                                                lLimMatOut = lLimMatOut + (long)((uint)lXT.GeneralInfos.FileInfo.OUT - lXtClip.XFileClipInfos.xfileShortIn);

                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {
                                                                                if (lVirtualAssetItem.AssetItemTodLimitOut.Value != lLimMatOut)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TCTodLimitOut Xml = " + lLimMatOut.ToString() + " / TCTodLimitOut AItem XTHi = " + lVirtualAssetItem.AssetItemTodLimitOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.LimitOutTOD.Value = lVirtualAssetItem.AssetItemTodLimitOut.Value;
                                                                                lClip.LimitOutTOD.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.LimitOutTOD.Value = lLimMatOut;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            // Duration is recomputed from the final in and out
                                                                            // values as a frame count. With a HiRes item loaded,
                                                                            // the item's own duration is kept, and only a
                                                                            // mismatch is flagged.
                                                                            UInt32 lDuratLimMat = TimeCode.GetDuration(lClip.LimitOutTOD.Value, lClip.LimitInTOD.Value).ToIRQ();
                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {
                                                                                UInt32 lDuratLimMatXT = TimeCode.GetDuration(lVirtualAssetItem.AssetItemTodLimitOut.Value, lVirtualAssetItem.AssetItemTodLimitIn.Value).ToIRQ();
                                                                                if (lDuratLimMatXT != lDuratLimMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TCDuration Limit Xml = " + lDuratLimMat.ToString() + " / TCDuration AItem XTHi = " + lDuratLimMatXT.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.LimitDuration.Value = (int)lDuratLimMatXT;
                                                                                lClip.LimitDuration.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.LimitDuration.Value = (int)lDuratLimMat;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            UInt32 lDuratMat = TimeCode.GetDuration(lClip.TCOutTOD.Value, lClip.TCInTOD.Value).ToIRQ();
                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {
                                                                                UInt32 lDuratMatXT = TimeCode.GetDuration(lVirtualAssetItem.AssetItemTodTCOut.Value, lVirtualAssetItem.AssetItemTodTCIn.Value).ToIRQ();
                                                                                if (lDuratMatXT != lDuratMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TCDuration Xml = " + lDuratMat.ToString() + " / TCDuration AItem XTHi = " + lDuratMatXT.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.TCDuration.Value = (int)lDuratMatXT;
                                                                                lClip.TCDuration.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.TCDuration.Value = (int)lDuratMat;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // The user-bits timecode follows the same derivation
                                                                // as the LTC one. It is built without a video
                                                                // standard.
                                                                if (lXtClip.XFileClipInfos.xfileShort_IN_UserTC != 0)
                                                                {
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        TimeCode lUserTC = new TimeCode();
                                                                        lUserTC.FromUInt64ForOCX(lXtClip.XFileClipInfos.xfileShort_IN_UserTC);
                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {

                                                                            if (lVirtualAssetItem.AssetItemUserTCIn.Value != lUserTC)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;
                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserTCIn Xml = " + lUserTC.ToString() + " / UserTCIn AItem XTHi = " + lVirtualAssetItem.AssetItemUserTCIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.TCInUSR.Value = lVirtualAssetItem.AssetItemUserTCIn.Value;
                                                                            lClip.TCInUSR.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.TCInUSR.Value = lUserTC;
                                                                        }

                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                                    {
                                                                        TimeCode lUserTCDebMat = (TimeCode)lClip.TCInUSR.Value.Clone();
                                                                        if (lXtClip.XFileClipInfos.xfileLimitIn != null)
                                                                            lUserTCDebMat = lUserTCDebMat - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXtClip.XFileClipInfos.xfileLimitIn);
                                                                        else
                                                                            lUserTCDebMat = lUserTCDebMat - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXT.GeneralInfos.FileInfo.IN);

                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {

                                                                            if (lVirtualAssetItem.AssetItemUserLimitIn.Value != lUserTCDebMat)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;
                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserLimitIn Xml = " + lUserTCDebMat.ToString() + " / UserLimitIn AItem XTHi = " + lVirtualAssetItem.AssetItemUserLimitIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.LimitInUSR.Value = lVirtualAssetItem.AssetItemUserLimitIn.Value;
                                                                            lClip.LimitInUSR.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.LimitInUSR.Value = lUserTCDebMat;
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            TimeCode lUserTCFinMat = (TimeCode)lClip.TCInUSR.Value.Clone();
                                                                            lUserTCFinMat = lUserTCFinMat + (long)(lXtClip.XFileClipInfos.xfileShortOut - lXtClip.XFileClipInfos.xfileShortIn);

                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {

                                                                                if (lVirtualAssetItem.AssetItemUserTCOut.Value != lUserTCFinMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserTCOut Xml = " + lUserTCFinMat.ToString() + " / UserTCOut AItem XTHi = " + lVirtualAssetItem.AssetItemUserTCOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.TCOutUSR.Value = lVirtualAssetItem.AssetItemUserTCOut.Value;
                                                                                lClip.TCOutUSR.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.TCOutUSR.Value = lUserTCFinMat;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            TimeCode lUserLimMatOut = (TimeCode)lClip.TCInUSR.Value.Clone();

                                                                            if (lXtClip.XFileClipInfos.xfileLimitOut != null)
                                                                                lUserLimMatOut = lUserLimMatOut + (long)((uint)lXtClip.XFileClipInfos.xfileLimitOut - lXtClip.XFileClipInfos.xfileShortIn);
                                                                            else
                                                                                lUserLimMatOut = lUserLimMatOut + (long)((uint)lXT.GeneralInfos.FileInfo.OUT - lXtClip.XFileClipInfos.xfileShortIn);


                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {

                                                                                if (lVirtualAssetItem.AssetItemUserLimitOut.Value != lUserLimMatOut)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserLimitOut Xml = " + lUserLimMatOut.ToString() + " / UserLimitOut AItem XTHi = " + lVirtualAssetItem.AssetItemUserLimitOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.LimitOutUSR.Value = lVirtualAssetItem.AssetItemUserLimitOut.Value;
                                                                                lClip.LimitOutUSR.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.LimitOutUSR.Value = lUserLimMatOut;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                {
                                                                    // The primary timecode type from the XML applies
                                                                    // only when the asset has no HiRes item. Otherwise
                                                                    // the asset's stored type is forced onto the clip.
                                                                    CIPRemoteConstants.TC_PRIMARY lTCPrimary = (CIPRemoteConstants.TC_PRIMARY)lXtClip.XFileClipInfos.xfileXT_Primary_TC;

                                                                    if (lIsVirtualAssetLoadedFromDB)
                                                                    {


                                                                        if (lAsset.PrimaryType.Value != lTCPrimary)
                                                                        {
                                                                            lMustHaveChangedTCInOut = true;
                                                                            Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TC PrimaryType Xml = " + lTCPrimary.ToString() + " / TC PrimaryType AItem XTHi = " + lAsset.PrimaryType.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                        }

                                                                        lClip.PrimaryType.ForceValue = (EnumWrapper<CIPRemoteConstants.TC_PRIMARY>)lAsset.PrimaryType.Value;
                                                                        lClip.PrimaryType.WasChanged = false;
                                                                    }
                                                                    else
                                                                    {
                                                                        lClip.PrimaryType.Value = lTCPrimary;
                                                                    }

                                                                }
                                                                // Neither an LTC nor a user-bits in-point is
                                                                // present. Both timecodes are then rebuilt from
                                                                // short in plus offset (clip offset first, then file
                                                                // offset), and dated from the best source found
                                                                // below.
                                                                if (lXtClip.XFileClipInfos.xfileShort_IN_LTCTC == 0 && lXtClip.XFileClipInfos.xfileShort_IN_UserTC == 0)
                                                                {
                                                                    TimeCode lTCDebMat = null;
                                                                    TimeCode lUserTCDebMat = null;

                                                                    if ((lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update) )
                                                                    {
                                                                        lTCDebMat = new TimeCode((CIPRemoteConstants.LSM_Video)lXtClip.XFileClipInfos.xfileVideoFormat);
                                                                        lUserTCDebMat = new TimeCode((CIPRemoteConstants.LSM_Video)lXtClip.XFileClipInfos.xfileVideoFormat);
                                                                    }

                                                                    if ((lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update) )
                                                                    {
                                                                        if (lXtClip.XFileClipInfos.OffsetTC != null)
                                                                        {
                                                                            // For example, short in 250 plus offset 900000 gives
                                                                            // an in-point of 900250 frames.
                                                                            lTCDebMat.SetIRQ((uint)lXtClip.XFileClipInfos.xfileShortIn + (uint)lXtClip.XFileClipInfos.OffsetTC);
                                                                            lUserTCDebMat.SetIRQ((uint)lXtClip.XFileClipInfos.xfileShortIn + (uint)lXtClip.XFileClipInfos.OffsetTC);
                                                                        }
                                                                        else
                                                                        {
                                                                            lTCDebMat.SetIRQ((uint)lXtClip.XFileClipInfos.xfileShortIn + (uint)lXT.GeneralInfos.FileInfo.OffsetTC);
                                                                            lUserTCDebMat.SetIRQ((uint)lXtClip.XFileClipInfos.xfileShortIn + (uint)lXT.GeneralInfos.FileInfo.OffsetTC);
                                                                        }
                                                                    }

                                                                    DateTime lTCSrcDate = DateTime.MinValue;
                                                                    // Date priority: the XML TC-in date, then the date
                                                                    // in the clip's material ID, then the AV file's
                                                                    // creation time.
                                                                    if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdTCInDate != DateTime.MinValue)
                                                                    {
                                                                        lTCSrcDate = lXtClip.IPDirectorClipInfos.ipdTCInDate;
                                                                    }
                                                                    else if (!String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileKeyword5))
                                                                    {

                                                                        Boolean lDate1Ok = false;
                                                                        // Keyword 5 is only examined when it is exactly 12
                                                                        // characters: two DDMMYY dates. For example,
                                                                        // "150324160324" parses as 15/03/2024 and
                                                                        // 16/03/2024. Neither date is stored in lTCSrcDate.
                                                                        if (lXtClip.XFileClipInfos.xfileKeyword5.Length == 12)
                                                                        {

                                                                            String lY = lXtClip.XFileClipInfos.xfileKeyword5.Substring(4, 2);
                                                                            String lM = lXtClip.XFileClipInfos.xfileKeyword5.Substring(2, 2);
                                                                            String lD = lXtClip.XFileClipInfos.xfileKeyword5.Substring(0, 2);
                                                                            if (Char.IsNumber(lY, 0) && Char.IsNumber(lY, 1) && Char.IsNumber(lM, 0) && Char.IsNumber(lM, 1) && Char.IsNumber(lD, 0) && Char.IsNumber(lD, 1))
                                                                            {
                                                                                DateTime lDate1 = new DateTime(2000 + Convert.ToInt32(lY), Convert.ToInt32(lM), Convert.ToInt32(lD));
                                                                                lDate1Ok = true;
                                                                            }
                                                                            if (lDate1Ok)
                                                                            {
                                                                                lY = lXtClip.XFileClipInfos.xfileKeyword5.Substring(10, 2);
                                                                                lM = lXtClip.XFileClipInfos.xfileKeyword5.Substring(8, 2);
                                                                                lD = lXtClip.XFileClipInfos.xfileKeyword5.Substring(6, 2);
                                                                                if (Char.IsNumber(lY, 0) && Char.IsNumber(lY, 1) && Char.IsNumber(lM, 0) && Char.IsNumber(lM, 1) && Char.IsNumber(lD, 0) && Char.IsNumber(lD, 1))
                                                                                {
                                                                                    DateTime lDate2 = new DateTime(2000 + Convert.ToInt32(lY), Convert.ToInt32(lM), Convert.ToInt32(lD));
                                                                                }
                                                                                else
                                                                                {
                                                                                    lDate1Ok = false;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    if (lTCSrcDate == DateTime.MinValue && !lClip.ClipMaterialID.IsNull)
                                                                    {
                                                                        byte[] lMaterialIDAsByte = new byte[lClip.ClipMaterialID.Value.Length];
                                                                        for (int i = 0; i < lClip.ClipMaterialID.Value.Length; i++)
                                                                        {
                                                                            lMaterialIDAsByte[i] = (byte)lClip.ClipMaterialID.Value[i];
                                                                        }
                                                                        lTCSrcDate = MXFWrapper.ExtractCreationDateFromMaterialId(lMaterialIDAsByte);
                                                                    }
                                                                    if (lTCSrcDate == DateTime.MinValue && !String.IsNullOrEmpty(_avFileName))
                                                                    {
                                                                        FileInfo lFileInfo = new FileInfo(_avFileName);
                                                                        try { lTCSrcDate = lFileInfo.CreationTime; }
                                                                        catch { }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        lTCDebMat.SetDate(lTCSrcDate);
                                                                        lUserTCDebMat.SetDate(lTCSrcDate);

                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {


                                                                            if (lVirtualAssetItem.AssetItemTodTCIn.Value != lTCDebMat)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;
                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TodTCIn Xml = " + lTCDebMat.ToString() + " / TodTCIn AItem XTHi = " + lVirtualAssetItem.AssetItemTodTCIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }
                                                                            if (lVirtualAssetItem.AssetItemUserTCIn.Value != lUserTCDebMat)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;
                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserTCIn Xml = " + lUserTCDebMat.ToString() + " / UserTCIn AItem XTHi = " + lVirtualAssetItem.AssetItemUserTCIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.TCInTOD.Value = lVirtualAssetItem.AssetItemTodTCIn.Value;
                                                                            lClip.TCInTOD.WasChanged = false;

                                                                            lClip.TCInUSR.Value = lVirtualAssetItem.AssetItemUserTCIn.Value;
                                                                            lClip.TCInUSR.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.TCInTOD.Value = lTCDebMat;
                                                                            lClip.TCInUSR.Value = lUserTCDebMat;
                                                                        }
                                                                    }
                                                                    // Limit-in values are derived only on Import. On
                                                                    // Update the stored limits stay.
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import )
                                                                    {
                                                                        TimeCode lTCDebMatLim = (TimeCode)lClip.TCInTOD.Value.Clone();
                                                                        if (lXtClip.XFileClipInfos.xfileLimitIn != null)
                                                                            lTCDebMatLim = lTCDebMatLim - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXtClip.XFileClipInfos.xfileLimitIn);
                                                                        else
                                                                            lTCDebMatLim = lTCDebMatLim - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXT.GeneralInfos.FileInfo.IN);

                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {


                                                                            if (lVirtualAssetItem.AssetItemTodLimitIn.Value != lTCDebMatLim)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;
                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TodLimitIn Xml = " + lTCDebMatLim.ToString() + " / TodLimitIn AItem XTHi = " + lVirtualAssetItem.AssetItemTodLimitIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.LimitInTOD.Value = lVirtualAssetItem.AssetItemTodLimitIn.Value;
                                                                            lClip.LimitInTOD.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.LimitInTOD.Value = lTCDebMatLim;
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import)
                                                                    {
                                                                        TimeCode lUserTCDebMatLim = (TimeCode)lClip.TCInUSR.Value.Clone();
                                                                        if (lXtClip.XFileClipInfos.xfileLimitIn != null)
                                                                            lUserTCDebMatLim = lUserTCDebMatLim - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXtClip.XFileClipInfos.xfileLimitIn);
                                                                        else
                                                                            lUserTCDebMatLim = lUserTCDebMatLim - (long)(lXtClip.XFileClipInfos.xfileShortIn - lXT.GeneralInfos.FileInfo.IN);

                                                                        if (lIsVirtualAssetLoadedFromDB)
                                                                        {


                                                                            if (lVirtualAssetItem.AssetItemUserLimitIn.Value != lUserTCDebMatLim)
                                                                            {
                                                                                lMustHaveChangedTCInOut = true;
                                                                                Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserLimitIn Xml = " + lUserTCDebMatLim.ToString() + " / UserLimitIn AItem XTHi = " + lVirtualAssetItem.AssetItemUserLimitIn.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                            }

                                                                            lClip.LimitInUSR.Value = lVirtualAssetItem.AssetItemUserLimitIn.Value;
                                                                            lClip.LimitInUSR.WasChanged = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            lClip.LimitInUSR.Value = lUserTCDebMatLim;
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            TimeCode lTCFinMat = (TimeCode)lClip.TCInTOD.Value.Clone();
                                                                            lTCFinMat = lTCFinMat + (long)(lXtClip.XFileClipInfos.xfileShortOut - lXtClip.XFileClipInfos.xfileShortIn);

                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {


                                                                                if (lVirtualAssetItem.AssetItemTodTCOut.Value != lTCFinMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TodTCOut Xml = " + lTCFinMat.ToString() + " / TodTCOut AItem XTHi = " + lVirtualAssetItem.AssetItemTodTCOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.TCOutTOD.Value = lVirtualAssetItem.AssetItemTodTCOut.Value;
                                                                                lClip.TCOutTOD.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.TCOutTOD.Value = lTCFinMat;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            TimeCode lLimMatOut = (TimeCode)lClip.TCInUSR.Value.Clone();
                                                                            // User-bits TC out = user TC in plus (short out
                                                                            // minus short in) frames.
                                                                            lLimMatOut = lLimMatOut + (long)(lXtClip.XFileClipInfos.xfileShortOut - lXtClip.XFileClipInfos.xfileShortIn);

                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {


                                                                                if (lVirtualAssetItem.AssetItemUserTCOut.Value != lLimMatOut)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserTCOut Xml = " + lLimMatOut.ToString() + " / UserTCOut AItem XTHi = " + lVirtualAssetItem.AssetItemUserTCOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.TCOutUSR.Value = lVirtualAssetItem.AssetItemUserTCOut.Value;
                                                                                lClip.TCOutUSR.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.TCOutUSR.Value = lLimMatOut;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {

                                                                            TimeCode lLimMatOut = (TimeCode)lClip.TCInTOD.Value.Clone();

                                                                            if (lXtClip.XFileClipInfos.xfileLimitOut != null)
                                                                                lLimMatOut = lLimMatOut + (long)((uint)lXtClip.XFileClipInfos.xfileLimitOut - lXtClip.XFileClipInfos.xfileShortIn);
                                                                            else
                                                                                lLimMatOut = lLimMatOut + (long)((uint)lXT.GeneralInfos.FileInfo.OUT - lXtClip.XFileClipInfos.xfileShortIn);


                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {


                                                                                if (lVirtualAssetItem.AssetItemTodLimitOut.Value != lLimMatOut)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TodLimitOut Xml = " + lLimMatOut.ToString() + " / TodLimitOut AItem XTHi = " + lVirtualAssetItem.AssetItemTodLimitOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.LimitOutTOD.Value = lVirtualAssetItem.AssetItemTodLimitOut.Value;
                                                                                lClip.LimitOutTOD.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.LimitOutTOD.Value = lLimMatOut;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {

                                                                            TimeCode lUserLimMatOut = (TimeCode)lClip.TCInUSR.Value.Clone();

                                                                            if (lXtClip.XFileClipInfos.xfileLimitOut != null)
                                                                                lUserLimMatOut = lUserLimMatOut + (long)((uint)lXtClip.XFileClipInfos.xfileLimitOut - lXtClip.XFileClipInfos.xfileShortIn);
                                                                            else
                                                                                lUserLimMatOut = lUserLimMatOut + (long)((uint)lXT.GeneralInfos.FileInfo.OUT - lXtClip.XFileClipInfos.xfileShortIn);


                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {

                                                                                if (lVirtualAssetItem.AssetItemUserLimitOut.Value != lUserLimMatOut)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (UserLimitOut Xml = " + lUserLimMatOut.ToString() + " / UserLimitOut AItem XTHi = " + lVirtualAssetItem.AssetItemUserLimitOut.Value.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.LimitOutUSR.Value = lVirtualAssetItem.AssetItemUserLimitOut.Value;
                                                                                lClip.LimitOutUSR.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.LimitOutUSR.Value = lUserLimMatOut;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            UInt32 lDuratLimMat = TimeCode.GetDuration(lClip.LimitOutTOD.Value, lClip.LimitInTOD.Value).ToIRQ();
                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {


                                                                                UInt32 lDuratLimMatXT = TimeCode.GetDuration(lVirtualAssetItem.AssetItemTodLimitOut.Value, lVirtualAssetItem.AssetItemTodLimitIn.Value).ToIRQ();
                                                                                if (lDuratLimMatXT != lDuratLimMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TodLimit Duration Xml = " + lDuratLimMat.ToString() + " / TodLimit Duration AItem XTHi = " + lDuratLimMatXT.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.LimitDuration.Value = (int)lDuratLimMatXT;
                                                                                lClip.LimitDuration.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.LimitDuration.Value = (int)lDuratLimMat;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                        {
                                                                            UInt32 lDuratMat = TimeCode.GetDuration(lClip.TCOutTOD.Value, lClip.TCInTOD.Value).ToIRQ();
                                                                            if (lIsVirtualAssetLoadedFromDB)
                                                                            {


                                                                                UInt32 lDuratMatXT = TimeCode.GetDuration(lVirtualAssetItem.AssetItemTodTCOut.Value, lVirtualAssetItem.AssetItemTodTCIn.Value).ToIRQ();
                                                                                if (lDuratMatXT != lDuratMat)
                                                                                {
                                                                                    lMustHaveChangedTCInOut = true;
                                                                                    Log.CLog.Log.AddError(m_LogType, "MustResetTCIn XML = True : (TodTC Duration Xml = " + lDuratMat.ToString() + " / TodTC Duration AItem XTHi = " + lDuratMatXT.ToString() + ")(FileName = " + _avFileName + ")(IPClipID = " + lClip.IPClipID.ToString() + ")");
                                                                                }

                                                                                lClip.TCDuration.Value = (int)lDuratMatXT;
                                                                                lClip.TCDuration.WasChanged = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                lClip.TCDuration.Value = (int)lDuratMat;
                                                                            }
                                                                        }
                                                                    }

                                                                }

                                                                // The master clip also pushes its time-of-day limits
                                                                // onto the media item. The out limit is skipped
                                                                // while the out point is unknown.
                                                                if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                                {
                                                                    if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                                    {
                                                                        lMI.AssetItemTodLimitIn.Value = (TimeCode)lClip.LimitInTOD.Value.Clone();
                                                                        if (lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                                            lMI.AssetItemTodLimitOut.Value = (TimeCode)lClip.LimitOutTOD.Value.Clone();
                                                                    }
                                                                }



                                                            }

                                                            lClip.VideoFormat.Value = (byte)lXtClip.XFileClipInfos.xfileVideoFormat;

                                                            // A missing source clip ID is replaced by a newly
                                                            // generated Louth ID, so every clip always gets one.
                                                            if (!String.IsNullOrEmpty (lXtClip.XFileClipInfos.xfileClipIDSrc)){
                                                                lClip.SourceLouthID.Value = lXtClip.XFileClipInfos.xfileClipIDSrc;
                                                            } else {
                                                                lClip.SourceLouthID.Value = IDGeneratorWrapper.GenerateNewIdLouth();
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                // The fill/key type from the Xfile part is used only
                                                                // when the IPDirector part gives none; the
                                                                // IPDirector value is applied below.
                                                                if (lXtClip.IPDirectorClipInfos == null || lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == null)
                                                                {
                                                                    if (lXtClip.XFileClipInfos.xfileFillAndKeyType != null)
                                                                    {
                                                                        lMustHaveChangedFillAndKey = true;
                                                                        lClip.FillAndKeyType.Value = (byte)lXtClip.XFileClipInfos.xfileFillAndKeyType;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedFillAndKey = true;
                                                            }
                                                        }
                                                    }

                                                    Boolean lHasToCreateKeywordFromXmlFile = false;
                                                    if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                    {
                                                        if (lXtClip.XFileClipInfos != null)
                                                        {
                                                            if (lXtClip.XFileClipInfos.xfileKeyword1 != null)
                                                            {
                                                                lMustHaveChangedKeywords = true;
                                                                lClip.Keywords[(1 - 1)].Value = lXtClip.XFileClipInfos.xfileKeyword1;
                                                                // The "changed" state of all five keywords is
                                                                // accumulated into one flag. It is later copied onto
                                                                // every non-null keyword so they are saved together.
                                                                lHasKeyword5ChangedOnFile |= lClip.Keywords[(1 - 1)].WasChanged;
                                                            }
                                                            if (lXtClip.XFileClipInfos.xfileKeyword2 != null)
                                                            {
                                                                lMustHaveChangedKeywords = true;
                                                                lClip.Keywords[(2 - 1)].Value = lXtClip.XFileClipInfos.xfileKeyword2;
                                                                lHasKeyword5ChangedOnFile |= lClip.Keywords[(2 - 1)].WasChanged;
                                                            }
                                                            if (lXtClip.XFileClipInfos.xfileKeyword3 != null)
                                                            {
                                                                lMustHaveChangedKeywords = true;
                                                                lClip.Keywords[(3 - 1)].Value = lXtClip.XFileClipInfos.xfileKeyword3;
                                                                lHasKeyword5ChangedOnFile |= lClip.Keywords[(3 - 1)].WasChanged;
                                                            }
                                                            if (lXtClip.XFileClipInfos.xfileKeyword4 != null)
                                                            {
                                                                lMustHaveChangedKeywords = true;
                                                                lClip.Keywords[(4 - 1)].Value = lXtClip.XFileClipInfos.xfileKeyword4;
                                                                lHasKeyword5ChangedOnFile |= lClip.Keywords[(4 - 1)].WasChanged;
                                                            }
                                                            if (lXtClip.XFileClipInfos.xfileKeyword5 != null)
                                                            {
                                                                lMustHaveChangedKeywords = true;
                                                                lClip.Keywords[(5 - 1)].Value = lXtClip.XFileClipInfos.xfileKeyword5;
                                                                lHasKeyword5ChangedOnFile |= lClip.Keywords[(5 - 1)].WasChanged;
                                                            }
                                                        }
                                                    }

                                                    if (lXtClip.IPDirectorClipInfos != null)
                                                    {
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import && lXtClip.IPDirectorClipInfos.ipdThumbnailPath != null)
                                                        {
                                                            lClip.ThumbnailTCRefPath.Value = lXtClip.IPDirectorClipInfos.ipdThumbnailPath;
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            // A gang requires both a gang Guid and a position.
                                                            if (lXtClip.IPDirectorClipInfos.ipdGangGuid != Guid.Empty && lXtClip.IPDirectorClipInfos.ipdGangPosition != null)
                                                            {
                                                                lMustHaveChangedGang = true;
                                                                lAsset.GangGuid.Value = lXtClip.IPDirectorClipInfos.ipdGangGuid;

                                                                Asset lWASRP = new Asset();
                                                                lWASRP.GangGuid.Value = lXtClip.IPDirectorClipInfos.ipdGangGuid;
                                                                List<Asset> llAsset = lWASRP.SelectFromDB<Asset>(lMdb, false);
                                                                lWASRP = null;

                                                                // Joining an existing gang reuses its list ID (from
                                                                // the first asset found). An occupied position is
                                                                // reported as information, and the clip is appended
                                                                // after the highest position in use.
                                                                if (llAsset.Count > 0)
                                                                {


                                                                    Boolean lIsPosTaken = false;
                                                                    Byte lMaxIntRS = 0;

                                                                    for (int i = 0; i < llAsset.Count; i++)
                                                                    {
                                                                        if (llAsset[i].MSListPos.Value > lMaxIntRS)
                                                                            lMaxIntRS = llAsset[i].MSListPos.Value;

                                                                        if (llAsset[i].ID.Value != lAssetItem.AssetID.Value)
                                                                        {
                                                                            if (llAsset[i].MSListPos.Value == lXtClip.IPDirectorClipInfos.ipdGangPosition && lXtClip.IPDirectorClipInfos.ipdGangPosition != null)
                                                                                lIsPosTaken = true;
                                                                        }
                                                                    }

                                                                    if (lIsPosTaken)
                                                                    {
                                                                        _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Information, XMLReturnCode.Code.Clip_Gang_Occupied, lXtClip.IPDirectorClipInfos.ipdGangGuid.ToString(), "GangListPosition", "Position already taken, the clip is added at the end"));
                                                                        lClip.MSListID.Value = llAsset[0].MSListID.Value;
                                                                        lClip.MSListPos.Value = (byte)(lMaxIntRS + 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        lClip.MSListID.Value = llAsset[0].MSListID.Value;
                                                                        lClip.MSListPos.Value = (byte)lXtClip.IPDirectorClipInfos.ipdGangPosition;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A new gang gets the next list ID from the stored
                                                                    // procedure. If that call fails, no gang ID is set.
                                                                    Int32 lIntRoll = -1;

                                                                    ParameterData lParam = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);

                                                                    if (lMdb.ExecuteProcedure(out lRes, "TorbetorSp_GetNextClipMSListID", new ParameterData[] { lParam }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                    {
                                                                        lIntRoll = Convert.ToInt32(lParam.Value);
                                                                        lClip.MSListID.Value = lIntRoll;
                                                                        lClip.MSListPos.Value = (byte)lXtClip.IPDirectorClipInfos.ipdGangPosition;
                                                                    }
                                                                }
                                                                llAsset = null;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedGang = true;
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            lClip.Mode.Value = lMode;
                                                            lSqlCmd = "UPDATE AssetItem SET Mode=@1 WHERE ID=@2";
                                                            // The mode is written straight to the AssetItem row
                                                            // as well as onto the clip.
                                                            lMdb.Update(out lRes, lSqlCmd, new object[] { (byte)lMode, lClip.IPClipID.Value });
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType != null)
                                                            {
                                                                lMustHaveChangedFillAndKey = true;
                                                                lClip.FillAndKeyType.Value = (byte)lXtClip.IPDirectorClipInfos.ipdFillAndKeyType;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedFillAndKey = true;
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            // Owner and publication failures are logged and do
                                                            // not stop the import.
                                                            try
                                                            {
                                                                AddUserInfos(lMdb, lAssetItem.ID.Value, lXtClip.IPDirectorClipInfos.ipdOwnerID, lXtClip.IPDirectorClipInfos.ipdPublishedToID);

                                                                if (lXtClip.IPDirectorClipInfos.ipdOwnerID != null)
                                                                {
                                                                    lClip.Owner.Value = lXtClip.IPDirectorClipInfos.ipdOwner;
                                                                    lMustHaveChangedOwner = true;
                                                                }
                                                            }
                                                            catch (Exception _e)
                                                            {
                                                                Log.CLog.Log.AddException(m_LogType, _e);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedOwner = true;
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            // A fill/key link needs a Guid, a Fill or Key type
                                                            // and the clip's UmID. The partner is the other
                                                            // asset item sharing the Guid but with a different
                                                            // UmID.
                                                            if (lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid != Guid.Empty && lXtClip.IPDirectorClipInfos.ipdFillAndKeyType != null && (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Fill || lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Key))
                                                            {
                                                                if (!String.IsNullOrEmpty(lXtClip.XFileClipInfos.xfileUmID))
                                                                {
                                                                    lMustHaveChangedFillAndKeyGuid = true;
                                                                    String lFillKeyHisLouthID = String.Empty;

                                                                    object lObj = null;
                                                                    lSqlCmd = "SELECT AssetItem.ClipLouthID FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE Asset.FillAndKeyGUID=@1 AND AssetItem.ClipLouthID != @2";
                                                                    if (lMdb.Scalar(ref lObj, lSqlCmd, lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid, lXtClip.XFileClipInfos.xfileUmID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                    {
                                                                        try
                                                                        {
                                                                            lFillKeyHisLouthID = Convert.ToString(lObj);
                                                                            lFillKeyHisLouthID = lFillKeyHisLouthID.Trim();
                                                                        }
                                                                        catch
                                                                        {
                                                                            lFillKeyHisLouthID = String.Empty;
                                                                        }
                                                                    }
                                                                    lSqlCmd = "UPDATE Asset SET FillAndKeyGUID=@1 WHERE ID=@2";
                                                                    if (lMdb.Update(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid, lAsset.ID.Value }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                    {
                                                                        Log.CLog.Log.AddError(m_LogType, "Failed to update FillAndKeyGUID : " + lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid);
                                                                    }
                                                                    else
                                                                    {
                                                                        lSqlCmd = "UPDATE Asset SET FillAndKeyType=@1 WHERE ID=@2";
                                                                        if (lMdb.Update(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyType.Value, lAsset.ID.Value }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                        {
                                                                            Log.CLog.Log.AddError(m_LogType, "Failed to update FillAndKeyType : " + lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid);
                                                                        }

                                                                        // A Fill clip stores its Key partner's Louth ID.
                                                                        if (lFillKeyHisLouthID.Length > 0)
                                                                        {
                                                                            if (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Key)
                                                                            {
                                                                                Clip lClipToSearch = new Clip();
                                                                                lClipToSearch.ClipLouthID.Value = lXtClip.XFileClipInfos.xfileUmID;
                                                                                lClipToSearch.FillAndKeyType.Value = (byte)CIPRemoteConstants.FillAndKeyType.Fill;
                                                                            }
                                                                            else if (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Fill)
                                                                            {
                                                                                lClip.FillAndKeyLouthID.Value = lFillKeyHisLouthID;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedFillAndKeyGuid = true;
                                                        }

                                                        // Correction that have to be integrate only in ImportMetadata not in ImportFromXML
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos.ipdBins != null && lXtClip.IPDirectorClipInfos.ipdBins.Bins != null && lXtClip.IPDirectorClipInfos.ipdBins.Bins.Count != 0)
                                                            {
                                                                for (int y = 0; y < lXtClip.IPDirectorClipInfos.ipdBins.Bins.Count; y++)
                                                                {
                                                                    Int32 lBinID = -1;
                                                                    // A bin without an ID is created by name. Name
                                                                    // blank: the bin is skipped (lBinID stays -1).
                                                                    if (lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].ID == null)
                                                                    {
                                                                        if (!RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].Name))
                                                                        {
                                                                            BinManager.BinManager.Instance.NewBin(0, lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].Name, String.Empty, out lBinID, (byte)CIPRemoteConstants.BinType.BIN, true, lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].BinGuid, true);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        lBinID = (Int32)lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].ID;
                                                                    }
                                                                    if (lBinID != -1)
                                                                    {
                                                                        if (lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].UserID != null)
                                                                        {
                                                                            AddUserInfosInBin(lMdb, lBinID, lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].UserID);
                                                                        }
                                                                        if (lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].PublishedToID != null)
                                                                        {
                                                                            for (int x = 0; x < lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].PublishedToID.Length; x++)
                                                                            {
                                                                                lSqlCmd = "INSERT INTO BinAccess (UserID, BinID,IsProprio) VALUES(@1,@2,@3)";
                                                                                // Publication rows are inserted one per user ID.
                                                                                // Insert results are not checked.
                                                                                lMdb.Insert(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdBins.Bins[y].PublishedToID[x], lBinID, false });

                                                                            }
                                                                        }

                                                                        // Guests insert without authentication when no user
                                                                        // is logged in.
                                                                        if (BinManager.BinManager.Instance.InsertElemInBin(lBinID, new int[] { lAsset.ID.Value }, CIPRemoteConstants.BinElemType.Asset, -1, !CUserManager.UserManager.IsUserAuthentified, lAssetItem.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                        {
                                                                            Log.CLog.Log.AddError(m_LogType, "Failed to insert elem in bin ID" + lBinID);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos.ipdKeywords != null)
                                                            {
                                                                lMustHaveChangedKeywords = true;
                                                                // At most NumberOfKeywords entries are applied, and
                                                                // the position in the list selects the keyword slot.
                                                                // Keywords whose value or type is unknown are
                                                                // reported as Clip_Keyword_Invalid, and their slot
                                                                // keeps its previous value.
                                                                for (int i = 0; i < lXtClip.IPDirectorClipInfos.ipdKeywords.Count && i < 5; i++)
                                                                {
                                                                    CIPRemoteConstants.KeywordType kType = lXtClip.IPDirectorClipInfos.ipdKeywords[i].Type.Value;
                                                                    String kValue = lXtClip.IPDirectorClipInfos.ipdKeywords[i].Value.Value;

                                                                    Keyword kKW = Keyword.GetByValue(kValue, kType);

                                                                    if (kKW != null && kKW.Value.Value.ToUpper() == kValue.ToUpper() && kType == kKW.Type.Value)
                                                                    {
                                                                        lClip.Keywords[i].Value = kKW.Value.Value;
                                                                        lHasKeyword5ChangedOnFile |= lClip.Keywords[i].WasChanged;
                                                                        switch (i)
                                                                        {
                                                                            case (1 - 1):
                                                                                lAsset.KWID1.Value = kKW.ID.Value;
                                                                                break;
                                                                            case (2 - 1):
                                                                                lAsset.KWID2.Value = kKW.ID.Value;
                                                                                break;
                                                                            case (3 - 1):
                                                                                lAsset.KWID3.Value = kKW.ID.Value;
                                                                                break;
                                                                            case (4 - 1):
                                                                                lAsset.KWID4.Value = kKW.ID.Value;
                                                                                break;
                                                                            case (5 - 1):
                                                                                lAsset.KWID5.Value = kKW.ID.Value;
                                                                                break;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.Clip_Keyword_Invalid, kValue, "Keyword", "Unable to save new keyworkd into db"));
                                                                    }
                                                                }

                                                                for (int i = 0; i < lXtClip.IPDirectorClipInfos.ipdKeywords.Count && i < 5; i++)
                                                                {
                                                                    if (!lClip.Keywords[i].IsNull)
                                                                        lClip.Keywords[i].WasChanged = lHasKeyword5ChangedOnFile;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lHasToCreateKeywordFromXmlFile = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedKeywords = true;
                                                        }

                                                        #region MEDIA ITEM'S INFORMATIONS ONLY

                                                        List<int> aiList = new List<int>();
                                                        Asset.sGetAssetItemIDs(lAsset.ID.Value, out aiList);
                                                        // Only when the asset has a single asset item are
                                                        // tape, metadata and category written to the asset
                                                        // itself. With several items only the clip is
                                                        // updated, so the values of the other items are not
                                                        // overwritten.
                                                        if (aiList != null && aiList.Count == 1)
                                                        {
                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos.ipdTapeID != null)
                                                                {
                                                                    lMustHaveChangedTape = true;
                                                                    lAsset.TapeID.Value = lXtClip.IPDirectorClipInfos.ipdTapeID;
                                                                    lClip.TapeID.Value = lXtClip.IPDirectorClipInfos.ipdTapeID;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedTape = true;
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos.ipdMetadataController != null)
                                                                {
                                                                    lMustHaveChangedMetadataControler = true;
                                                                    lXtClip.IPDirectorClipInfos.ipdMetadataController.SaveValues(lAsset.ID.Value, lMdb);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedMetadataControler = true;
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos.ipdCategory != null)
                                                                {
                                                                    lMustHaveChangedCategory = true;
                                                                    Int32 NumCategory = -1;

                                                                    lSqlCmd = "SELECT ID FROM Category WHERE Name like @1";

                                                                    // Category names are matched with LIKE, and a
                                                                    // missing category is created. The new ID comes from
                                                                    // the insert result.
                                                                    if (lMdb.Select(ref lSdr, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdCategory }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                    {
                                                                        if (lSdr.HasRows && lSdr.Read() && !lSdr.IsDBNull(0))
                                                                        {
                                                                            NumCategory = lSdr.GetInt32(0);
                                                                        }

                                                                        lSdr.Close();
                                                                        lSdr = null;

                                                                        if (NumCategory == -1)
                                                                        {
                                                                            lSqlCmd = "INSERT INTO Category (NAME) VALUES(@1)";

                                                                            if (lMdb.Insert(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdCategory }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                            {
                                                                                NumCategory = lRes;
                                                                            }
                                                                        }
                                                                        if (NumCategory != -1)
                                                                        {
                                                                            lAsset.Category.Value = NumCategory;
                                                                            lClip.Category.Value = NumCategory;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedCategory = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos.ipdTapeID != null)
                                                                {
                                                                    lMustHaveChangedTape = true;
                                                                    lClip.TapeID.Value = lXtClip.IPDirectorClipInfos.ipdTapeID;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedTape = true;
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos.ipdMetadataController != null)
                                                                {
                                                                    lMustHaveChangedMetadataControler = true;
                                                                    MetadataController lMC = new MetadataController();
                                                                    // The values of fields not set in the XML are filled
                                                                    // from the asset's current values before the
                                                                    // controller is attached to the clip.
                                                                    if (lMC.LoadProfile(lXtClip.IPDirectorClipInfos.ipdMetadataController.CurrentProfile.ID.Value, lXtClip.IPDirectorClipInfos.ipdMetadataController.CurrentType) && lMC.LoadValues(lAsset.ID.Value))
                                                                    {
                                                                        foreach (ProfileUFs lUfToSet in lXtClip.IPDirectorClipInfos.ipdMetadataController.ListUFs)
                                                                        {
                                                                            if (!lUfToSet.Value.WasChanged)
                                                                            {
                                                                                foreach (ProfileUFs lUfFromAsset in lMC.ListUFs)
                                                                                {
                                                                                    if (lUfFromAsset.UFProfileDefinition.FieldName.Value == lUfToSet.UFProfileDefinition.FieldName.Value && lUfFromAsset.UFProfileDefinition.FieldType.Value == lUfToSet.UFProfileDefinition.FieldType && lUfFromAsset.UFProfileDefinition.FieldName.Value == lUfToSet.UFProfileDefinition.FieldName.Value && lUfFromAsset.UFProfileDefinition.FieldType.Value == lUfToSet.UFProfileDefinition.FieldType)
                                                                                    {
                                                                                        lUfToSet.Value.Value = (String)lUfFromAsset.Value;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    lClip.MetadataController = lXtClip.IPDirectorClipInfos.ipdMetadataController;

                                                                    lClip.MetadataWasChanged = true;
                                                                }

                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedMetadataControler = true;
                                                            }

                                                            if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                            {
                                                                if (lXtClip.IPDirectorClipInfos.ipdCategory != null)
                                                                {
                                                                    lMustHaveChangedCategory = true;
                                                                    Int32 NumCategory = -1;

                                                                    lSqlCmd = "SELECT ID FROM Category WHERE Name like @1";

                                                                    if (lMdb.Select(ref lSdr, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdCategory }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                    {
                                                                        if (lSdr.HasRows && lSdr.Read() && !lSdr.IsDBNull(0))
                                                                        {
                                                                            NumCategory = lSdr.GetInt32(0);
                                                                        }

                                                                        if (lSdr != null)
                                                                        {
                                                                            lSdr.Close();
                                                                            lSdr = null;
                                                                        }

                                                                        if (NumCategory == -1)
                                                                        {
                                                                            lSqlCmd = "INSERT INTO Category (NAME) VALUES(@1)";

                                                                            if (lMdb.Insert(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdCategory }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                            {
                                                                                NumCategory = lRes;
                                                                            }
                                                                        }
                                                                        if (NumCategory != -1)
                                                                        {
                                                                            lClip.Category.Value = NumCategory;
                                                                        }
                                                                    }
                                                                    if (lSdr != null)
                                                                    {
                                                                        lSdr.Close();
                                                                        lSdr = null;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                lMustHaveChangedCategory = true;
                                                            }
                                                        }

                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        lHasToCreateKeywordFromXmlFile = true;
                                                    }

                                                    //Just as normal with no clip info from the xml
                                                    if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                    {
                                                        // Keywords already on the clip are resolved to
                                                        // keyword IDs and their asset slots, when the XML
                                                        // has no IPDirector keyword list.
                                                        if (lHasToCreateKeywordFromXmlFile && lClip.Keywords != null)
                                                        {
                                                            for (int i = 0; i < lClip.Keywords.Length && i < 5; i++)
                                                            {
                                                                if (!String.IsNullOrEmpty(lClip.Keywords[i].Value))
                                                                {
                                                                    Keyword kKW = Keyword.GetByValue(lClip.Keywords[i].Value);
                                                                    if (kKW != null)
                                                                    {
                                                                        lClip.Keywords[i] = kKW.Value;
                                                                        lHasKeyword5ChangedOnFile |= lClip.Keywords[i].WasChanged;
                                                                        int index = kKW.ID.Value;
                                                                        switch (i)
                                                                        {
                                                                            case (1 - 1):
                                                                                lAsset.KWID1.Value = index;
                                                                                break;
                                                                            case (2 - 1):
                                                                                lAsset.KWID2.Value = index;
                                                                                break;
                                                                            case (3 - 1):
                                                                                lAsset.KWID3.Value = index;
                                                                                break;
                                                                            case (4 - 1):
                                                                                lAsset.KWID4.Value = index;
                                                                                break;
                                                                            case (5 - 1):
                                                                                lAsset.KWID5.Value = index;
                                                                                break;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.Clip_Keyword_Invalid, lClip.Keywords[i].Value, "Keyword", "Unable to save new keyword into db"));
                                                                    }
                                                                }
                                                            }
                                                            for (int i = 0; i < lClip.Keywords.Length && i < 5; i++)
                                                            {
                                                                if (!lClip.Keywords[i].IsNull)
                                                                    lClip.Keywords[i].WasChanged = lHasKeyword5ChangedOnFile;
                                                            }
                                                        }
                                                    }

                                                    #region UPDATE MEDIA DATAS, CLIP DATA, ASSET DATAS AND ASSETITEM DATAS

                                                    #region XFILE DATAS

                                                    if (lXtClip.XFileClipInfos != null)
                                                    {
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            // TC bounds from an Update are skipped when a HiRes
                                                            // item disagreed, so the stored values stay.
                                                            if (lXtClip.XFileClipInfos.xfileShortIn != null && !lMustHaveChangedTCInOut )
                                                            {
                                                                lClip.BorneIn.Value = (uint)lXtClip.XFileClipInfos.xfileShortIn;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.XFileClipInfos.xfileShortOut != null && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut && !lMustHaveChangedTCInOut)
                                                            {
                                                                lClip.BorneOut.Value = (uint)lXtClip.XFileClipInfos.xfileShortOut;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.LongClipName != null)
                                                            {
                                                                lClip.IPClipName.Value = lXtClip.IPDirectorClipInfos.LongClipName;
                                                                lMustHaveChangedClipName = true;
                                                            }
                                                            else if (lXtClip.XFileClipInfos.xfileClipName != null)
                                                            {
                                                                lClip.IPClipName.Value = lXtClip.XFileClipInfos.xfileClipName;
                                                                lMustHaveChangedClipName = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedClipName = true;
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.XFileClipInfos.xfileRating != null)
                                                            {
                                                                lMustHaveChangedInterestLevel = true;
                                                                lClip.InterestLevel.Value = (byte)lXtClip.XFileClipInfos.xfileRating;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            lMustHaveChangedInterestLevel = true;
                                                        }
                                                    }

                                                    #endregion

                                                    if (lXT.GeneralInfos != null)
                                                    {

                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile)
                                                        {
                                                            if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                            {
                                                                if (lXT.GeneralInfos.FileInfo.OffsetTC != null)
                                                                {
                                                                    lClip.OffsetTC.Value = (int)lXT.GeneralInfos.FileInfo.OffsetTC;
                                                                }
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile && !lMustHaveChangedTCInOut)
                                                        {
                                                            if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                            {
                                                                if (lXT.GeneralInfos.FileInfo.IN != null)
                                                                {
                                                                    lClip.ProtectIn.Value = (uint)lXT.GeneralInfos.FileInfo.IN;
                                                                }
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Update && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut && !lMustHaveChangedTCInOut)
                                                        {
                                                            if (lAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.Master)
                                                            {
                                                                if (lXT.GeneralInfos.FileInfo.OUT != null)
                                                                {
                                                                    if (lClip.ProtectOut.Value != 0 && lClip.ProtectOut.Value > (uint)lXT.GeneralInfos.FileInfo.OUT)
                                                                    {
                                                                        lHasChangedLsmMaterialDuration = true;
                                                                    }
                                                                    lClip.ProtectOut.Value = (uint)lXT.GeneralInfos.FileInfo.OUT;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (lXtClip.XFileClipInfos.xfileLimitOut != null)
                                                                {
                                                                    if (lClip.ProtectOut.Value != 0 && lClip.ProtectOut.Value > (uint)lXtClip.XFileClipInfos.xfileLimitOut)
                                                                    {
                                                                        lHasChangedLsmMaterialDuration = true;
                                                                    }
                                                                    lClip.ProtectOut.Value = (uint)lXtClip.XFileClipInfos.xfileLimitOut;
                                                                }
                                                                else
                                                                {
                                                                    if (lXT.GeneralInfos.FileInfo.OUT != null)
                                                                    {
                                                                        if (lClip.ProtectOut.Value != 0 && lClip.ProtectOut.Value > (uint)lXT.GeneralInfos.FileInfo.OUT)
                                                                        {
                                                                            lHasChangedLsmMaterialDuration = true;
                                                                        }
                                                                        lClip.ProtectOut.Value = (uint)lXT.GeneralInfos.FileInfo.OUT;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // A virtual item updates its asset from the clip
                                                    // through the clip manager. It then refreshes the
                                                    // fill/key IDs and bin rules and notifies clients.
                                                    // None of the field-by-field copy below is done.
                                                    if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Virtual)
                                                    {
                                                        CIPClipManager lClipManager = new CIPClipManager(this, String.Empty, String.Empty);

                                                        lClipManager.updateAssetFromSynchro(lAssetItem.AssetID.Value, lClip);
                                                        lClipManager.Dispose();
                                                        lClipManager = null;

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid != Guid.Empty && lXtClip.IPDirectorClipInfos.ipdFillAndKeyType != null && (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Fill || lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Key))
                                                            {
                                                                // Allocates the next fill/key pair ID as MAX + 1 for
                                                                // all assets sharing the Guid. Key gets position 0
                                                                // and Fill gets position 1.
                                                                lSqlCmd = "DECLARE @FillAndKeyID integer;SELECT @FillAndKeyID =MAX(FillAndKeyID) + 1  FROM ASSET WHERE FillAndKeyID is not null;UPDATE Asset SET FillAndKeyID=@FillAndKeyID WHERE FillAndKeyGuid=@1;";
                                                                if (lMdb.Update(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                {
                                                                    Log.CLog.Log.AddError(m_LogType, "Failed to update FillAndKeyGUID : " + lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid);
                                                                }
                                                                else
                                                                {
                                                                    if (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Key)
                                                                    {
                                                                        lSqlCmd = "UPDATE Asset SET FillAndKeyPos=0 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@2";
                                                                        lMdb.Update(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid, (byte)CIPRemoteConstants.FillAndKeyType.Key });
                                                                    }
                                                                    else if (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Fill)
                                                                    {
                                                                        lSqlCmd = "UPDATE Asset SET FillAndKeyPos=1 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@2";
                                                                        lMdb.Update(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid, (byte)CIPRemoteConstants.FillAndKeyType.Fill });
                                                                    }

                                                                    List<int> llAssetItemID = new List<int>();
                                                                    lSqlCmd = "SELECT ID FROM Asset WHERE FillAndKeyGuid=@1";
                                                                    if (lMdb.Select(ref lSdr, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                    {
                                                                        if (lSdr != null && lSdr.HasRows)
                                                                        {
                                                                            while (lSdr.Read())
                                                                            {
                                                                                if (!lSdr.IsDBNull(0))
                                                                                    llAssetItemID.Add(lSdr.GetInt32(0));
                                                                            }
                                                                        }
                                                                    }

                                                                    foreach (Int32 cAiId in llAssetItemID)
                                                                    {
                                                                        // Detect UPDATE ASSET : bin management
                                                                        if (!SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(lAssetItem.LsmSerialNum.Value, out lLsm))
                                                                            lLsm = 0;

                                                                        BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.Asset, new int[] { cAiId }, lLsm);

                                                                        m_AVSP.IpClientAssetItemNotify.BroadcastAssetUpdated(cAiId);
                                                                    }
                                                                }
                                                            }

                                                        }

                                                        // Detect UPDATE ASSETITEM : bin management
                                                        if (!SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(lAssetItem.LsmSerialNum.Value, out lLsm))
                                                            lLsm = 0;

                                                        BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.AssetItem, new int[] { lAssetItem.ID.Value }, lLsm);

                                                        m_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(lAssetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), lAssetItem.AssetID.Value);
                                                    }
                                                    else
                                                    {
                                                        // Groups that the XML did not supply are cleared on
                                                        // the clip and the asset. An absent tag therefore
                                                        // removes the value instead of leaving the old one.
                                                        if (!lMustHaveChangedInterestLevel)
                                                        {
                                                            if (!lClip.InterestLevel.IsNull)
                                                            {
                                                                lClip.InterestLevel.Value = 0;
                                                                lAsset.InterestLevel.Value = 0;
                                                            }
                                                        }
                                                        if (!lMustHaveChangedClipName)
                                                        {
                                                            if (!String.IsNullOrEmpty(lClip.IPClipName.Value))
                                                            {
                                                                lClip.IPClipName.SetToNull();
                                                            }
                                                        }
                                                        if (!lMustHaveChangedKeywords)
                                                        {
                                                            Boolean hasKW = false;
                                                            for (int i = 0; i < lClip.Keywords.Length; i++)
                                                            {
                                                                if (!String.IsNullOrEmpty(lClip.Keywords[i].Value))
                                                                {
                                                                    hasKW = true;
                                                                    break;
                                                                }
                                                            }
                                                            if (hasKW)
                                                            {
                                                                for (int i = 0; i < lClip.Keywords.Length; i++)
                                                                {
                                                                    lClip.Keywords[i].SetToNull();
                                                                }
                                                                lAsset.KWID1.SetToNull();
                                                                lAsset.KWID2.SetToNull();
                                                                lAsset.KWID3.SetToNull();
                                                                lAsset.KWID4.SetToNull();
                                                                lAsset.KWID5.SetToNull();
                                                            }
                                                        }
                                                        if (!lMustHaveChangedFillAndKey)
                                                        {
                                                            if (!lClip.FillAndKeyType.IsNull && lClip.FillAndKeyType.Value != 0)
                                                            {
                                                                lClip.FillAndKeyType.Value = 0;
                                                                lClip.FillAndKeyType.WasChanged = true;
                                                                lAsset.FillAndKeyType.SetToNull();
                                                                lAsset.FillAndKeyType.WasChanged = true;
                                                            }
                                                        }
                                                        // The fill/key partner ID and Guid are cleared
                                                        // unless both the type and the Guid were supplied.
                                                        if (!lMustHaveChangedFillAndKeyGuid || !lMustHaveChangedFillAndKey)
                                                        {
                                                            if (!lClip.FillAndKeyLouthID.IsNull)
                                                            {
                                                                lClip.FillAndKeyLouthID.Value = "";
                                                                lClip.FillAndKeyLouthID.WasChanged = true;
                                                                lAssetItem.FillAndKeyLouthID.Value = "";
                                                                lAssetItem.FillAndKeyLouthID.WasChanged = true;
                                                            }
                                                            if (!lClip.FillAndKeyGuid.IsNull)
                                                            {
                                                                lClip.FillAndKeyGuid.SetToNull();
                                                                lClip.FillAndKeyGuid.WasChanged = true;
                                                                lAsset.FillKeyGuid.SetToNull();
                                                                lAsset.FillKeyGuid.WasChanged = true;
                                                            }
                                                        }
                                                        if (!lMustHaveChangedGang)
                                                        {
                                                            if (!lClip.MSListID.IsNull || !lClip.MSListPos.IsNull || !lAsset.GangGuid.IsNull)
                                                            {
                                                                lClip.GangGuid.SetToNull();
                                                                lClip.MSListID.SetToNull();
                                                                lClip.MSListPos.SetToNull();

                                                                lAsset.GangGuid.SetToNull();
                                                                lAsset.MSListID.SetToNull();
                                                                lAsset.MSListPos.SetToNull();
                                                            }
                                                        }
                                                        if (!lMustHaveChangedTape)
                                                        {
                                                            if (!lClip.TapeID.IsNull)
                                                            {
                                                                lAsset.TapeID.SetToNull();
                                                                lClip.TapeID.SetToNull();
                                                            }
                                                        }
                                                        if (!lMustHaveChangedCategory)
                                                        {
                                                            if (!lClip.Category.IsNull)
                                                            {
                                                                lClip.Category.SetToNull();
                                                                lAsset.Category.SetToNull();
                                                            }
                                                        }
                                                        if (!lMustHaveChangedOwner)
                                                        {
                                                            if (!lClip.Owner.IsNull)
                                                            {
                                                                RemoveOwner(lMdb, lClip.IPClipID.Value);
                                                                // With the owner removed, the clip shows the generic
                                                                // user name.
                                                                lClip.Owner.Value = "XT Generic User";
                                                            }
                                                        }
                                                        if (!lMustHaveChangedMetadataControler)
                                                        {
                                                            // The metadata profile values are reset to empty by
                                                            // saving a controller with no current profile.
                                                            if (!lClip.ProfileID.IsNull && lClip.ProfileID.Value > 0)
                                                            {
                                                                MetadataController lMetadataController = new MetadataController();
                                                                lMetadataController.LoadProfile(lClip.ProfileID.Value, CIPRemoteConstants.ProfileType.None);
                                                                lMetadataController.Init(lMetadataController);
                                                                lMetadataController.CurrentProfile = null;
                                                                lMetadataController.SaveValues(lAsset.ID.Value);

                                                                lClip.MetadataController = null;
                                                                lClip.MetadataWasChanged = true;
                                                            }
                                                        }

                                                        // For control over XML & Xt

                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            // Clip values are copied onto the asset and asset
                                                            // item. Out-side values are skipped while the out
                                                            // point is unknown (GrowingWithoutOut).
                                                            if (!lClip.LimitDuration.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAsset.LimitDuration.Value = lClip.LimitDuration.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCDuration.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAsset.TCDuration.Value = lClip.TCDuration.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import && !lClip.LimitIn.IsNull)
                                                        {
                                                            lAsset.LimitIn.Value = lClip.LimitIn.Value;
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.LimitOut.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAsset.LimitOut.Value = lClip.LimitOut.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCIn.IsNull)
                                                            {
                                                                lAsset.TCIn.Value = lClip.TCIn.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCOut.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAsset.TCOut.Value = lClip.TCOut.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            lAsset.VideoFormat.Value = (byte)lCodec.VideoFormat;
                                                        }

                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.LimitInTOD.IsNull)
                                                            {
                                                                lAssetItem.AssetItemTodLimitIn.Value = (TimeCode)lClip.LimitInTOD.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.LimitOutTOD.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAssetItem.AssetItemTodLimitOut.Value = (TimeCode)lClip.LimitOutTOD.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCInTOD.IsNull)
                                                            {
                                                                lAssetItem.AssetItemTodTCIn.Value = (TimeCode)lClip.TCInTOD.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCOutTOD.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAssetItem.AssetItemTodTCOut.Value = (TimeCode)lClip.TCOutTOD.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.LimitInUSR.IsNull)
                                                            {
                                                                lAssetItem.AssetItemUserLimitIn.Value = (TimeCode)lClip.LimitInUSR.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.LimitOutUSR.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAssetItem.AssetItemUserLimitOut.Value = (TimeCode)lClip.LimitOutUSR.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCInUSR.IsNull)
                                                            {
                                                                lAssetItem.AssetItemUserTCIn.Value = (TimeCode)lClip.TCInUSR.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.TCOutUSR.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAssetItem.AssetItemUserTCOut.Value = (TimeCode)lClip.TCOutUSR.Value.Clone();
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.OffsetTC.IsNull)
                                                            {
                                                                lAssetItem.OffsetTC.Value = lClip.OffsetTC.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || (lCurResume.OperationForTC == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.ProtectIn.IsNull)
                                                            {
                                                                lAssetItem.ProtectIn.Value = lClip.ProtectIn.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.BorneIn.IsNull)
                                                            {
                                                                lAssetItem.BorneIn.Value = lClip.BorneIn.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.BorneOut.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAssetItem.BorneOut.Value = lClip.BorneOut.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.ProtectOut.IsNull && lXT.GeneralInfos.FileGrowing != TORVOLINMetadata.CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                            {
                                                                lAssetItem.ProtectOut.Value = lClip.ProtectOut.Value;
                                                            }
                                                        }
                                                        if (lClip.DiffStatus.WasChanged)
                                                        {
                                                            lAssetItem.DiffStatus.Value = (byte)lClip.DiffStatus.Value;
                                                        }
                                                        if (lCurResume.OperationForTC == OperationResume.OperationType.Import || lCurResume.OperationForTC == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.PrimaryType.IsNull)
                                                            {
                                                                lAsset.PrimaryType.Value = lClip.PrimaryType.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.Mode.IsNull)
                                                            {
                                                                lAssetItem.Mode.Value = lClip.Mode.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.MSListID.IsNull)
                                                            {
                                                                lAsset.MSListID.Value = lClip.MSListID.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.MSListPos.IsNull)
                                                            {
                                                                lAsset.MSListPos.Value = lClip.MSListPos.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.FillAndKeyType.IsNull)
                                                            {
                                                                lAsset.FillAndKeyType.Value = (CIPRemoteConstants.FillAndKeyType)lClip.FillAndKeyType.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.FillAndKeyLouthID.IsNull)
                                                            {
                                                                lAssetItem.FillAndKeyLouthID.Value = lClip.FillAndKeyLouthID.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.SourceLouthID.IsNull)
                                                            {
                                                                lAssetItem.SourceLouthID.Value = lClip.SourceLouthID.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.IPClipName.IsNull)
                                                            {
                                                                lAsset.Name.Value = lClip.IPClipName.Value;
                                                                lAssetItem.Name.Value = lClip.IPClipName.Value;
                                                            }
                                                            else
                                                            {
                                                                lAsset.Name.Value = String.Empty;
                                                                lAssetItem.Name.Value = String.Empty;
                                                            }

                                                            // The asset item name prefers the XML long name over
                                                            // the clip name, and may differ from the asset name
                                                            // set just above.
                                                            if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.LongClipName != null)
                                                                lAssetItem.Name.Value = lXtClip.IPDirectorClipInfos.LongClipName;
                                                            else if (lXtClip.XFileClipInfos.xfileClipName != null)
                                                                lAssetItem.Name.Value = lXtClip.XFileClipInfos.xfileClipName;
                                                            else
                                                                lAssetItem.Name.Value = String.Empty;
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.LsmSerialNum.IsNull)
                                                            {
                                                                lAssetItem.LsmSerialNum.Value = lClip.LsmSerialNum.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.LsmID.IsNull)
                                                            {
                                                                lAssetItem.LsmID.Value = lClip.LsmID.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.Camera.IsNull)
                                                            {
                                                                lAssetItem.Camera.Value = lClip.Camera.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.CameraPref.IsNull)
                                                            {
                                                                lAssetItem.CameraPref.Value = lClip.CameraPref.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.ClipLouthID.IsNull)
                                                            {
                                                                // Louth IDs longer than 8 characters are cut to
                                                                // their first 8 for the asset item. For example,
                                                                // "ABCDEFGHIJ" becomes "ABCDEFGH".
                                                                if (lClip.ClipLouthID.Value.Length > 8)
                                                                    lAssetItem.ClipLouthID.Value = lClip.ClipLouthID.Value.Substring(0, 8);
                                                                else
                                                                    lAssetItem.ClipLouthID.Value = lClip.ClipLouthID.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForID == OperationResume.OperationType.Import || lCurResume.OperationForID == OperationResume.OperationType.Update)
                                                        {
                                                            if (!lClip.VarID.IsNull)
                                                            {
                                                                lAssetItem.VarID.Value = lClip.VarID.Value;
                                                            }
                                                        }
                                                        if (lAssetItem.Status.IsNull || (int)lAssetItem.Status.Value == (int)CIPRemoteConstants.SQLStatus.Deleted || lAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.Created)
                                                        {
                                                            lAssetItem.Status.Value = CIPRemoteConstants.SQLStatus.Updated;
                                                            lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            lAssetItem.SourceName.Value = GetCameraLabel(lAssetItem, lXtClip.XFileClipInfos);
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || (lCurResume.OperationForMetadata == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (lXtClip.XFileClipInfos.xfileUserNb != null)
                                                            {
                                                                lAssetItem.LsmNum.Value = (byte)lXtClip.XFileClipInfos.xfileUserNb;
                                                            }
                                                            else
                                                            {
                                                                if (lXtClip.XFileClipInfos.xfileSerialNumber != null)
                                                                {
                                                                    Storage lSJ = new Storage();
                                                                    lSJ.SerialNumber.Value = (int)lXtClip.XFileClipInfos.xfileSerialNumber;
                                                                    lSJ.Type.Value = CIPRemoteConstants.StorageType.Jog;

                                                                    if (lSJ.LoadFromDB(true))
                                                                    {
                                                                        lAssetItem.LsmNum.Value = lSJ.NumUser.Value;
                                                                    }
                                                                }
                                                                else if (lXtClip.XFileClipInfos.xfileIPAddress1 != "" || lXtClip.XFileClipInfos.xfileIPAddress2 != "")
                                                                {
                                                                    lSqlCmd = "SELECT * FROM Storage WHERE Type=@1 AND State=@2 AND ((IpAddress IS NOT NULL AND IpAddress != '' AND IpAddress =@3) OR (IpAddress2 IS NOT NULL AND IpAddress2 != '' AND IpAddress2 =@4))";

                                                                    Storage lSJ = new Storage();
                                                                    List<Storage> llStorage = new List<Storage>();
                                                                    if (lSJ.SelectFromDB<Storage>(lSqlCmd, new object[] { (byte)CIPRemoteConstants.StorageType.Jog, (byte)CIPRemoteConstants.StorageStatus.Online, lXtClip.XFileClipInfos.xfileIPAddress1, lXtClip.XFileClipInfos.xfileIPAddress2 }, true, out llStorage) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                    {
                                                                        if (llStorage != null && llStorage.Count > 0)
                                                                        {
                                                                            lAssetItem.LsmNum.Value = llStorage[0].NumUser.Value;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (lCurResume.OperationForID == OperationResume.OperationType.Import || (lCurResume.OperationForID == OperationResume.OperationType.Update && lMI.MetadataSource.Value != CIPRemoteConstants.MediaMetadataSource.Xfile))
                                                        {
                                                            if (!lClip.ClipMaterialID.IsNull)
                                                            {
                                                                lAssetItem.ClipMaterialID.Value = lClip.ClipMaterialID.Value;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.XFileClipInfos.xfileRating != null)
                                                            {
                                                                lAsset.InterestLevel.Value = (byte)lXtClip.XFileClipInfos.xfileRating;
                                                            }
                                                        }
                                                        if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                        {
                                                            if (lCodec.VideoFormatWasChanged)
                                                            {
                                                                lAssetItem.VideoFormat.Value = (byte)lCodec.VideoFormat;
                                                            }
                                                            if (lCodec.IpdVideoFormatWasChanged)
                                                            {
                                                                lAssetItem.IpdVideoFormat.Value = (int)lCodec.IpdVideoFormat;
                                                            }
                                                            if (lCodec.VideoWrapperWasChanged)
                                                            {
                                                                lAssetItem.VideoWrapper.Value = (int)lCodec.VideoWrapper;
                                                            }
                                                            if (lCodec.VideoModeWasChanged)
                                                            {
                                                                lAssetItem.VideoMode.Value = (int)lCodec.VideoMode;
                                                            }
                                                            if (lCodec.VideoFrequencyWasChanged)
                                                            {
                                                                lAssetItem.VideoFrequency.Value = (byte)lCodec.VideoFrequency;
                                                            }
                                                            if (lCodec.VideoCodecWasChanged)
                                                            {
                                                                lAssetItem.VideoCompressionType.Value = (byte)lCodec.VideoCodec;
                                                            }
                                                            if (lCodec.AspectRatioWasChanged)
                                                            {
                                                                lAssetItem.AspectRatio.Value = (int)lCodec.AspectRatio;
                                                            }
                                                            if (lCodec.VideoBitRateWasChanged)
                                                            {
                                                                // The value 0x7fff means "no bitrate" and is stored
                                                                // as null.
                                                                if (lCodec.VideoBitRate != 0x7fff)
                                                                    lAssetItem.VideoCompressionRate.Value = (byte)lCodec.VideoBitRate;
                                                                else
                                                                    lAssetItem.VideoCompressionRate.SetToNull();
                                                            }
                                                            if (lCodec.AudioTypeWasChanged)
                                                            {
                                                                lAssetItem.AudioType.Value = (byte)lCodec.AudioType;
                                                            }
                                                            if (lCodec.Is3DWasChanged)
                                                            {
                                                                lAssetItem.Is3D.Value = lCodec.Is3D;
                                                            }

                                                            lAssetItem.NbChannelAV.Value = CIPRemoteConstants.AssetItemSLSMType.M2VA_S;
                                                            // A video track count of 1 to 3 selects the channel
                                                            // layout directly. Any other value keeps the M2VA_S
                                                            // default.
                                                            if (lByteNbVideo > 0 && lByteNbVideo < 4)
                                                            {
                                                                lAssetItem.NbChannelAV.Value = (CIPRemoteConstants.AssetItemSLSMType)lByteNbVideo;
                                                            }
                                                        }
                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            lAssetItem.Mode.Value = lMode;
                                                        }
                                                        ClipMAJOperation lCommand = null;
                                                        CIPClipManager lClipManager = null;

                                                        if (lCommand == null)
                                                        {
                                                            lClipManager = new CIPClipManager(this, String.Empty, String.Empty);

                                                            // The clip update command is built before the saves
                                                            // so that it reflects the clip's pending changes.
                                                            lClipManager.GetUpdateClipOnFile(lClip, lAssetItem.ID.Value, out lCommand);
                                                            lClipManager.Dispose();
                                                            lClipManager = null;
                                                        }


                                                        // The asset is saved before the asset item. The
                                                        // virtual keyword columns are then rebuilt from the
                                                        // saved keywords.
                                                        if (lAsset.SaveIntoDB(lMdb, false))
                                                        {

                                                            // Refresh Virtual Keywords
                                                            lMdb.Update(out lRes, "update Asset SET VirtualKeywords=dbo.TorbetorFct_GetAssetKWsConcat(" + lAsset.ID.Value + ", " + 1 + ", " + 5 + "),VirtualParticipantKeywords=dbo.TorbetorFct_GetAssetKWsConcat(" + lAsset.ID.Value + ", " + 2 + ", " + 5 + ") WHERE ID=@1", lAsset.ID.Value);

                                                            lResult = true;

                                                            if (lAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.Deleted || lAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.Created)
                                                            {
                                                                lAssetItem.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                                                                lAssetItem.Status.Value = CIPRemoteConstants.SQLStatus.Updated;
                                                            }

                                                            // Shortened material: playlist element bounds are
                                                            // cut to the new BorneOut.
                                                            if (lHasChangedLsmMaterialDuration)
                                                            {
                                                                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateBornesElemPlWithThisAssetItemID(lAssetItem.ID.Value, lAssetItem.BorneOut.Value);
                                                            }

                                                            if (lAssetItem.SaveIntoDB(lMdb, false))
                                                            {
                                                                Asset.UpdateVirtualLsmIDFromAsset(lAssetItem.AssetID.Value, out lVirtualLsmIDUpdated);

                                                                // Detect UPDATE ASSETITEM : bin management
                                                                if (!SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(lAssetItem.LsmSerialNum.Value, out lLsm))
                                                                    lLsm = 0;

                                                                BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.AssetItem, new int[] { lAssetItem.ID.Value }, lLsm);

                                                                // A successful save makes the import status Imported
                                                                // even if an earlier clip failed.
                                                                lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Imported;
                                                                Clip.CheckAssetItemWithMediaMatID(lAssetItem.ID.Value);
                                                                m_AVSP.IpClientAssetItemNotify.BroadcastAssetItemCreated(lAssetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), -1, lAsset.ID.Value);
                                                                m_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(lAssetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), lAsset.ID.Value);
                                                                m_AVSP.IpClientLoggingCommand.checkAssociation(m_AVSP.MyMachineID, (byte)CIPRemoteConstants.AccessStatsElemType.Media, (byte)CIPRemoteConstants.AccessStatsAction.Created, lAsset.ID.Value, out lAccessID);

                                                                if (lAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                                                {
                                                                    uint lCatalogDbNum = 0xFF;
                                                                    lCatalogDbNum = uint.MaxValue;
                                                                    if (VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.GetNumRoutageSynchroDBMaster(out lCatalogDbNum) && lCatalogDbNum >= 0)
                                                                    {
                                                                        m_AVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBestByClipID(lCatalogDbNum, (byte)CIPRemoteConstants.AccessStatsElemType.Media, lAssetItem.ID.Value, 0, false, out lAccessID);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        if (lCurResume.OperationForMetadata == OperationResume.OperationType.Import || lCurResume.OperationForMetadata == OperationResume.OperationType.Update)
                                                        {
                                                            if (lXtClip.IPDirectorClipInfos != null && lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid != Guid.Empty && lXtClip.IPDirectorClipInfos.ipdFillAndKeyType != null && (lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Fill || lXtClip.IPDirectorClipInfos.ipdFillAndKeyType == CIPRemoteConstants.FillAndKeyType.Key))
                                                            {
                                                                lSqlCmd = "DECLARE @FillAndKeyID integer;SELECT @FillAndKeyID =MAX(FillAndKeyID) + 1  FROM ASSET WHERE FillAndKeyID is not null;UPDATE Asset SET FillAndKeyID=@FillAndKeyID WHERE FillAndKeyGuid=@1;UPDATE Asset SET FillAndKeyPos=1 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@2;UPDATE Asset SET FillAndKeyPos=0 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@3;";
                                                                if (lMdb.Update(out lRes, lSqlCmd, new object[] { lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid, (byte)CIPRemoteConstants.FillAndKeyType.Fill, (byte)CIPRemoteConstants.FillAndKeyType.Key }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                                                                {
                                                                    Log.CLog.Log.AddError(m_LogType, "Failed to update FillAndKeyGUID : " + lXtClip.IPDirectorClipInfos.ipdFillAndKeyGuid);
                                                                }
                                                                else
                                                                {

                                                                    lResult = true;
                                                                }
                                                            }
                                                        }

                                                        // Detect UPDATE ASSET : bin management
                                                        if (lResult)
                                                        {
                                                            if (!SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(lAssetItem.LsmSerialNum.Value, out lLsm))
                                                                lLsm = 0;

                                                            BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.Asset, new int[] { lAsset.ID.Value }, lLsm);
                                                        }

                                                        // Skipped when the file duplicates another media
                                                        // item's revision, so that the existing clips are
                                                        // not overwritten.
                                                        if (!lIsNeedToBreakAsset)
                                                        {
                                                            lClipManager = new CIPClipManager(this, String.Empty, String.Empty);
                                                            lClip.DiffStatus.Reset();
                                                            lClipManager.updateAssetItemFromSynchro(lClip, true, lCommand);
                                                            lClipManager.Dispose();
                                                            lClipManager = null;
                                                        }

                                                        // These history operations ask for the XML to be
                                                        // rewritten with the catalogue's IDs or timecodes
                                                        // where they disagreed.
                                                        if (lMustHaveChangedTCRef)
                                                        {
                                                            MediaItemHistory.AddOperation(MediaItemHistory.GetOperationForAssetItem(lAssetItem.ID.Value, CIPRemoteConstants.XmlUpdateOperationType.ChangedMaterialDuration), false);
                                                        }
                                                        if (lMustHaveChangedTCInOut)
                                                        {
                                                            MediaItemHistory.AddOperation(MediaItemHistory.GetOperationForAssetItem(lAssetItem.ID.Value, CIPRemoteConstants.XmlUpdateOperationType.ChangedTCInOut), false);
                                                        }


                                                    }

                                                    #endregion
                                                }
                                            }

                                            // The media item is saved for every clip, including
                                            // the timecode limits taken from the master.
                                            if (lMI != null && !lMI.UpdateInDB(lMdb, false))
                                            {
                                                lErrorCode = (int)JallaDex.JallaDex.RessourceManager.GetError("CODECMANAGER_ERROR_BADVALUE").KeyCode;
                                                lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                                                continue;
                                            }
                                        }

                                        if (lAssetItem != null && !lAssetItem.ID.IsNull)
                                        {
                                            // Checked for every clip that has an asset item,
                                            // imported or not.
                                            Clip.CheckAssetItemWithMediaMatID(lAssetItem.ID.Value);
                                            if (lLsmFileAccessible)
                                            {
                                                Log.CLog.Log.AddLog(m_LogType, "Import file '" + _avFileName + "' Successful - From XML - AssetItem Name : " + lAssetItem.Name.Value + " --- ID : " + lAssetItem.ID.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            lMediaImportStatus = CIPRemoteConstants.MediaImportStatus.Error;
                            // Unsupported codec: no clip is processed, but revision handling below
                            // still runs.
                            lErrorCode = ErrorManager.ErrorCode.CodecManager.UnsupportedAVFormat.CodeNumber;

                        }

                        if (lXT.Revision == null)
                        {
                            lRevision = 0;
                        }
                        else
                        {
                            lRevision = (Int32)lXT.Revision;
                        }

                        // In XPLNetworkShared mode, a file without a revision gets revision 1 and
                        // is marked for saving. A file already marked as modified has its revision
                        // incremented by one, for example 4 becomes 5.
                        if (_managingMode == CIPRemoteConstants.NearlineManagingMode.XPLNetworkShared)
                        {
                            if (_modifPending || lXT.Revision == null)
                            {
                                if (lXT.Revision == null)
                                {
                                    lXT.UpdateRevision(1, false);
                                    _modifPending = true;
                                }
                                else
                                {
                                    lXT.UpdateRevision((Int32)lXT.Revision + 1, false);
                                }
                            }
                            _revision = (Int32)lXT.Revision;
                        }
                    }

                    // Same condition as the import branch. Error messages with an AV file present
                    // lead to false, even though parsing succeeded.
                    if (!lHasErrors || !lLsmFileAccessible)
                    {
                        return true;
                    }
                }

            }
            catch (Exception _e)
            {

                CLog.Log.AddException(m_LogType, _e);
                // An unexpected exception is reported to the caller as a generic internal error
                // entry.
                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.Clip_Keyword_Invalid, "Internal Error", "Internal Error", "Internal Error"));
                return false;
            }
            finally
            {
                // Runs on every exit path, including early returns and exceptions. With an AV
                // file, the media item always receives its final status, size, creation time and
                // Xfile as metadata source.
                try
                {
                    if (lLsmFileAccessible)
                    {
                        MediaItem lMediaItem = new MediaItem();
                        lMediaItem.ID.Value = _mediaItemID;
                        if (!lMediaItem.LoadFromDB(false))
                            lMediaItem = null;
                        if (lMediaItem != null)
                        {
                            if (lLsmFileAccessible)
                            {
                                FileInfo lFile = new FileInfo(_avFileName);
                                lMediaItem.FileSize.Value = lFile.Length;
                                lMediaItem.MaterialCreationDate.Value = lFile.CreationTime;
                            }

                            lMediaItem.ImportStatus.Value = lMediaImportStatus;
                            // On success the error code is cleared and the XML revision recorded.
                            // Otherwise the chosen error code is stored and the previous revision
                            // is kept.
                            if (lMediaItem.ImportStatus.Value == CIPRemoteConstants.MediaImportStatus.Imported)
                            {
                                lMediaItem.ErrorCode.SetToNull();
                                lMediaItem.XMLRevision.Value = lRevision;
                            }
                            else
                            {
                                lMediaItem.ErrorCode.Value = lErrorCode;
                            }
                            lMediaItem.MetadataSource.Value = CIPRemoteConstants.MediaMetadataSource.Xfile;
                            lMediaItem.SaveIntoDB(true);
                        }
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
                try
                {
                    // Release the reader before destroying the database object that owns its
                    // connection.
                    if (lSdr != null)
                    {
                        lSdr.Close();
                        lSdr = null;
                    }
                    if (lMdb != null)
                    {
                        lMdb.Destroy();
                        lMdb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }

            }

            // Reached when parsing failed, or when error messages exist and an AV file is present.
            return false;
        }



    }
}
