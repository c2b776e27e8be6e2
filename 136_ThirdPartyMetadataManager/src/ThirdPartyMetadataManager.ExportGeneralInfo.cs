#define METADATA_MRG
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

using System;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections.Generic;

using RenlaNix;

using TC = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

using VirtuelPlaylistElemManager;

using static ThirdPartyMetadataManager.TORVOLINMetadata;

using CodecManager;
using CLog = Log.CLog;


namespace ThirdPartyMetadataManager
{
    /// <summary>
    /// Méthodes d'export des métadatas dans le xml de sortie (méthodes ExportXXX)
    /// </summary>
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        #region Methode export XML

        private XmlElement ExportGeneralInfo(IpdDataObject.MediaItem _mediaItem, IpdDataObject.AssetItem _masterAssetItem, List<IpdDataObject.AssetItem> _assetItems, List<IpdDataObject.Asset> _assets, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, out bool _merged, ExportMode _exportMode)
        {
            XmlElement eltGene = null;
            XmlElement valueNode = null;
            _merged = false;
            bool _bMerged;

            try
            {
                if (_parentElemToMergeWith != null)
                {
                    eltGene = XmlTools.SelectNode(_parentElemToMergeWith, "General_Infos");
                }
                if (eltGene == null)
                {
                    eltGene = _xmlDoc.CreateElement(_prefix, "General_Infos", _namespaceURI);
                }
                else
                {
                    _merged = true;
                }


                CodecManager.IpDirectorAspectRatio _aspectRatio = (CodecManager.IpDirectorAspectRatio)_mediaItem.AspectRatio.Value;
                CodecManager.IpDirectorVideoFormat _videoFormat = (CodecManager.IpDirectorVideoFormat)_mediaItem.IpdVideoFormat.Value;
                CIPRemoteConstants.LsmClipVideoFormat _videoStandard = (CIPRemoteConstants.LsmClipVideoFormat)(((byte)_mediaItem.VideoFormat.Value) & 7);
                UInt32 _compression = _mediaItem.VideoCompressionRatio.Value;
                CodecManager.IpDirectorVideoCodec _compressionType = (CodecManager.IpDirectorVideoCodec)_mediaItem.VideoCompressionType.Value;
                CodecManager.IpDirectorVideoWrapper _fileWrapper = (CodecManager.IpDirectorVideoWrapper)_mediaItem.FileWrapper.Value;
                CodecManager.IpDirectorVideoFrequency _videoFreq = (CodecManager.IpDirectorVideoFrequency)_mediaItem.VideoFrequency.Value;
                CodecManager.IpDirectorVideoMode _videoMode = (CodecManager.IpDirectorVideoMode)_mediaItem.NbChannelAV.Value;
                CodecManager.IpDirectorAudioType _audioType = (CodecManager.IpDirectorAudioType)_mediaItem.AudioType.Value;

                CIPRemoteConstants.Mode _metadataMode = _mediaItem.Mode.Value;                      // Mode = Normal / Trimmed / Cached
                CodecManager.IpDirectorAudioCodec _audioCodec = (CodecManager.IpDirectorAudioCodec)_mediaItem.AudioCodec.Value;                 // Audio 2 / Audio 8 / MPA

                if (_assetItems != null && _assetItems.Count > 0 && _assetItems[0].Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM)
                {

                    _aspectRatio = (CodecManager.IpDirectorAspectRatio)_assetItems[0].AspectRatio.Value;
                    _videoFormat = (CodecManager.IpDirectorVideoFormat)_assetItems[0].IpdVideoFormat.Value;
                    _videoStandard = (CIPRemoteConstants.LsmClipVideoFormat)(((byte)_assetItems[0].VideoFormat.Value) & 7);
                    _compression = _assetItems[0].VideoCompressionRate.Value;
                    _compressionType = (CodecManager.IpDirectorVideoCodec)_assetItems[0].VideoCompressionType.Value;
                    _fileWrapper = (CodecManager.IpDirectorVideoWrapper)_assetItems[0].VideoWrapper.Value;
                    _videoFreq = (CodecManager.IpDirectorVideoFrequency)_assetItems[0].VideoFrequency.Value;
                    _videoMode = (CodecManager.IpDirectorVideoMode)_assetItems[0].NbChannelAV.Value;
                    _audioType = (CodecManager.IpDirectorAudioType)_assetItems[0].AudioType.Value;

                    _metadataMode = _assetItems[0].Mode.Value;                      // Mode = Normal / Trimmed / Cached
                    _audioCodec = (CodecManager.IpDirectorAudioCodec)_assetItems[0].AudioCodec.Value;                 // Audio 2 / Audio 8 / MPA

                }

                TorbetorXmlCodecManagerIIDataOject xCMData = CodecManagerII.SetToTorbetorXml(
                new IpDirectorCodecManagerIIDataOject(
                _aspectRatio,
                _videoFormat,
                _videoStandard,
                _compression,
                _compressionType,
                _fileWrapper,
                _videoFreq,
                _videoMode, _audioType, true, true,  // Par defaut on met à true les émissions vidéo et audio
                _metadataMode, _audioCodec));

                int i;
                if (_masterAssetItem == null && _assetItems != null)
                {
                    for (i = 0; i < _assetItems.Count; i++)
                    {
                        if (_assetItems[i].Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM || (_assetItems[i].Type.Value == CIPRemoteConstants.AssetItemType.AI_MASTER_SLAVE && _assetItems[i].IsMaster.Value == CIPRemoteConstants.AssetItemMaster.IS_MASTER))
                        {
                            _masterAssetItem = _assetItems[i];
                            break;
                        }
                    }  
                }

                if (_masterAssetItem == null)
                {
                    _masterAssetItem = _mediaItem.MasterAssetItem;
                }

                CGeneralInfos.FileGrowingInfo _fileGrowing = CGeneralInfos.FileGrowingInfo.NotGrowing;
                if (_masterAssetItem != null && _masterAssetItem.DiffStatus.Value == 16)
                {
                    if (_masterAssetItem.AssetItemTodTCOut.Value.IsNull)
                    {
                        _fileGrowing = CGeneralInfos.FileGrowingInfo.GrowingWithoutOut;
                    }
                    else
                    {
                        _fileGrowing = CGeneralInfos.FileGrowingInfo.Growing;
                    }
                }

                bool _bGrowingResolutionFromItemAsset = false;
                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltGene, _prefix, "File_Growing", _namespaceURI, !_merged, out _bGrowingResolutionFromItemAsset);
                if (!_bGrowingResolutionFromItemAsset)
                {
                    XmlTools.SetElementValue(valueNode, _fileGrowing.ToString("d"));

                }

#if METADATA_MRG

                if (_merged == false ||
                    _mediaItem.MetadataSource.Value == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _mediaItem.MetadataSource.Value == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
#endif

                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltGene, _prefix, "File_Format_HiRes", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.FileFormat.ToString());

#if METADATA_MRG
                }
#endif

                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltGene, _prefix, "File_Format_HiRes_str", _namespaceURI, !_merged);
                XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlFileFormat(xCMData.FileFormat).Text);

                // RFU : La méthode d'accès est susceptible d'évoluer au gré de cas réels. 
                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltGene, _prefix, "File_Path_HiRes", _namespaceURI, !_merged);
                XmlTools.SetElementValue(valueNode, _mediaItem.FileName.Value);

                XmlElement eltFinf = ExportXFileFile_Infos(_mediaItem, _masterAssetItem, _assetItems, _assets, _xmlDoc, _prefix, _namespaceURI, _merged ? eltGene : null, out _bMerged, _exportMode);
                if (!_bMerged)
                {
                    eltGene.AppendChild(eltFinf);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return eltGene;
        }


        private XmlElement ExportXFileFile_Infos(IpdDataObject.MediaItem _mediaItem, IpdDataObject.AssetItem _masterAssetItem, List<IpdDataObject.AssetItem> _assetItems, List<IpdDataObject.Asset> _assets, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, out bool _merged, ExportMode _exportMode)
        {
            XmlElement eltFinf = null;

            _merged = false;

            CIPRemoteConstants.MediaMetadataSource _metadataSource;

            XmlElement valueNode;
            bool _deja_existant;
            Int64 lOffsetTC = 0;



            try
            {
                if (_parentElemToMergeWith != null)
                {
                    eltFinf = XmlTools.SelectNode(_parentElemToMergeWith, "XFile_File_Infos");

                }
                if (eltFinf == null)
                {
                    eltFinf = _xmlDoc.CreateElement(_prefix, "XFile_File_Infos", _namespaceURI);
                }
                else
                {
                    _merged = true;
                }

                _metadataSource = _mediaItem.MetadataSource.Value;


                if (_merged == false)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Processing_Device", _namespaceURI, true);

                    string s = string.Format("IPDirector {0}", Assembly.GetExecutingAssembly().GetName().Version);
                    XmlTools.SetElementValue(valueNode, s);
                }

#if METADATA_MRG

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION_VRHD)

#endif
                {
                    if (_masterAssetItem != null && !_masterAssetItem.ClipMaterialID.IsNull && _masterAssetItem.ClipMaterialID.Value.Trim().Length > 0)
                    {
                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Material_ID", _namespaceURI, !_merged);

                        XmlTools.SetElementValue(valueNode, _masterAssetItem.ClipMaterialID.Value.Trim());
                    }
                    else
                    {
                        XmlTools.RemoveNode(eltFinf, "XT_Material_ID");
                    }
                }

#if METADATA_MRG

                // cache et timing
                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)

#endif
                {
                    if (_masterAssetItem != null && _masterAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM && _masterAssetItem.LsmID.Value == 0)
                    {
                        // Cas n°0
                        // On positionne tjs le CUE à 0 pour les clip dans le cache
                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Offset_TC", _namespaceURI, !_merged);
                        XmlTools.SetElementValue(valueNode, "0");
                    }
                    else
                    {
                        if (_masterAssetItem != null)
                        {
                            lOffsetTC = _masterAssetItem.GetOffsetTC();
                        }
                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Offset_TC", _namespaceURI, !_merged);
                        XmlTools.SetElementValue(valueNode, lOffsetTC.ToString());
                    }

                }

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_IN", _namespaceURI, !_merged);


                    if (_masterAssetItem != null)
                    {


                        #region work Only for XT_TC_In

                        if (_masterAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM && _masterAssetItem.LsmID.Value == 0)
                        {
                            UInt32 nFields = 0;
                            DateTime dStart = DateTime.Now;
                            if (StatusPollingII.StatusPollingClient.GetTcToField(_masterAssetItem.GetIDLSMEx(), (TC)_assetItems[0].AssetItemTodLimitIn.Value, CIPRemoteConstants.TC_PRIMARY.TC_PREF, out nFields))
                            {
                                DateTime dEnd = DateTime.Now;
                                CLog.Log.AddLog(m_LogType, string.Format("StatusPollingClient.GetTcToField [XT_IN] IN in {0} ms -- Tc In : {1} - Fields : {2}",(dEnd-dStart).TotalMilliseconds,_assetItems[0].AssetItemTodLimitIn.Value,nFields));
                                XmlTools.SetElementValue(valueNode, nFields.ToString());
                            }
                            else
                            {
                                DateTime dEnd = DateTime.Now;
                                CLog.Log.AddLog(m_LogType, string.Format("StatusPollingClient.GetTcToField [XT_IN] IN doesn't work in {0} ms - TCin : {1}", (dEnd - dStart).TotalMilliseconds, _assetItems[0].AssetItemTodLimitIn.Value));

                            }

                        }
                        else if (!_masterAssetItem.ProtectIn.IsNull)  // La diff peut être avec ou sans Out !!! 
                        {
                            XmlTools.SetElementValue(valueNode, _masterAssetItem.ProtectIn.Value.ToString());
                        }
                        #endregion
                    }
                }

                


                if (_masterAssetItem != null && !_masterAssetItem.AssetItemTodLimitIn.IsNull)
                {
                    if (_masterAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM && _masterAssetItem.LsmID.Value == 0)
                    {

                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_IN_TC_str", _namespaceURI, !_merged);

                        XmlTools.SetElementValue(valueNode, _assetItems[0].AssetItemTodLimitIn.Value.ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.TimecodeStr));

                    }
                    else
                    {
                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_IN_TC_str", _namespaceURI, !_merged);
                        XmlTools.SetElementValue(valueNode, _masterAssetItem.AssetItemTodLimitIn.Value.ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.TimecodeStr));

                    }
                }


                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_OUT", _namespaceURI, !_merged);

                    if (_masterAssetItem != null)
                    {

                        

                        #region work Only for XT_TC_Out

                        if (_masterAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM && _masterAssetItem.LsmID.Value == 0)
                        {
                            UInt32 nFields = 0;
                            DateTime dStart = DateTime.Now;
                            if (StatusPollingII.StatusPollingClient.GetTcToField(_masterAssetItem.GetIDLSMEx(), (TC)_assetItems[0].AssetItemTodLimitOut.Value, CIPRemoteConstants.TC_PRIMARY.TC_PREF, out nFields))
                            {
                                DateTime dEnd = DateTime.Now;
                                CLog.Log.AddLog(m_LogType, string.Format("StatusPollingClient.GetTcToField [XT_OUT] OUT in {0} ms - TCout : {1} - Fields : {2}", (dEnd-dStart).TotalMilliseconds, _assetItems[0].AssetItemTodLimitOut.Value, nFields));
                                XmlTools.SetElementValue(valueNode, nFields.ToString());
                            }
                            else
                            {
                                DateTime dEnd = DateTime.Now;
                                CLog.Log.AddLog(m_LogType, string.Format("StatusPollingClient.GetTcToField [XT_OUT] OUT doesn't work  in {0} ms - TCout : {1} ", (dEnd-dStart).TotalMilliseconds, _assetItems[0].AssetItemTodLimitOut.Value));
                            }
                        }
                        else if (!_masterAssetItem.ProtectOut.IsNull)
                        {
                            XmlTools.SetElementValue(valueNode, _masterAssetItem.ProtectOut.Value.ToString());
                        }
                        #endregion
                    }
                }

                if (_masterAssetItem != null && !_masterAssetItem.AssetItemTodLimitOut.IsNull)
                {
                    if (_masterAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.AI_LSM && _masterAssetItem.LsmID.Value == 0)
                    {
                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_OUT_TC_str", _namespaceURI, !_merged);

                        XmlTools.SetElementValue(valueNode, _assetItems[0].AssetItemTodLimitOut.Value.ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.TimecodeStr));
                    }
                    else
                    {
                        valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_OUT_TC_str", _namespaceURI, !_merged);
                        XmlTools.SetElementValue(valueNode, _masterAssetItem.AssetItemTodLimitOut.Value.ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.TimecodeStr));
                    }
                }



                if (_masterAssetItem!=null && !_masterAssetItem.ProtectIn.IsNull && !_masterAssetItem.ProtectOut.IsNull)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Duration", _namespaceURI, !_merged, out _deja_existant);
                    if (_merged == false || _deja_existant == false || 
                        _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                        _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                    {
                        XmlTools.SetElementValue(valueNode, (_masterAssetItem.ProtectOut.Value - _masterAssetItem.ProtectIn.Value).ToString());
                    }


                }

                if (_masterAssetItem != null && !_masterAssetItem.AssetItemTodLimitIn.IsNull && !_masterAssetItem.AssetItemTodLimitOut.IsNull)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Duration_str", _namespaceURI, !_merged);

                    XmlTools.SetElementValue(valueNode, TC.GetDuration(_masterAssetItem.AssetItemTodLimitIn.Value, _masterAssetItem.AssetItemTodLimitOut.Value).ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.TimecodeStr));
                }


                // With no master asset item, the media item's values are used, as in ExportGeneralInfo.
                CodecManager.IpDirectorAspectRatio _aspectRatio = (CodecManager.IpDirectorAspectRatio)_mediaItem.AspectRatio.Value;
                CodecManager.IpDirectorVideoFormat _videoFormat = (CodecManager.IpDirectorVideoFormat)_mediaItem.IpdVideoFormat.Value;
                CIPRemoteConstants.LsmClipVideoFormat _videoStandard = (CIPRemoteConstants.LsmClipVideoFormat)(((byte)_mediaItem.VideoFormat.Value) & 7);
                UInt32 _compression = _mediaItem.VideoCompressionRatio.Value;
                CodecManager.IpDirectorVideoCodec _compressionType = (CodecManager.IpDirectorVideoCodec)_mediaItem.VideoCompressionType.Value;
                CodecManager.IpDirectorVideoWrapper _fileWrapper = (CodecManager.IpDirectorVideoWrapper)_mediaItem.FileWrapper.Value;
                CodecManager.IpDirectorVideoFrequency _videoFreq = (CodecManager.IpDirectorVideoFrequency)_mediaItem.VideoFrequency.Value;
                CodecManager.IpDirectorVideoMode _videoMode = (CodecManager.IpDirectorVideoMode)_mediaItem.NbChannelAV.Value;
                CodecManager.IpDirectorAudioType _audioType = (CodecManager.IpDirectorAudioType)_mediaItem.AudioType.Value;

                CIPRemoteConstants.Mode _metadataMode = _mediaItem.Mode.Value;                       // Mode = Normal / Trimmed / Cached
                CodecManager.IpDirectorAudioCodec _audioCodec = (CodecManager.IpDirectorAudioCodec)_mediaItem.AudioCodec.Value;                 // Audio 2 / Audio 8 / MPA


                if (_masterAssetItem != null)
                {

                    _aspectRatio = (CodecManager.IpDirectorAspectRatio)_masterAssetItem.AspectRatio.Value;
                    _videoFormat = (CodecManager.IpDirectorVideoFormat)_masterAssetItem.IpdVideoFormat.Value;
                    _videoStandard = (CIPRemoteConstants.LsmClipVideoFormat)(((byte)_masterAssetItem.VideoFormat.Value) & 7);
                    _compression = _masterAssetItem.VideoCompressionRate.Value;
                    _compressionType = (CodecManager.IpDirectorVideoCodec)_masterAssetItem.VideoCompressionType.Value;
                    _fileWrapper = (CodecManager.IpDirectorVideoWrapper)_masterAssetItem.VideoWrapper.Value;
                    _videoFreq = (CodecManager.IpDirectorVideoFrequency)_masterAssetItem.VideoFrequency.Value;
                    _videoMode = (CodecManager.IpDirectorVideoMode)_masterAssetItem.NbChannelAV.Value;
                    _audioType = (CodecManager.IpDirectorAudioType)_masterAssetItem.AudioType.Value;

                    _metadataMode = _masterAssetItem.Mode.Value;                      // Mode = Normal / Trimmed / Cached
                    _audioCodec = (CodecManager.IpDirectorAudioCodec)_masterAssetItem.AudioCodec.Value;                 // Audio 2 / Audio 8 / MPA

                }


                TorbetorXmlCodecManagerIIDataOject xCMData = CodecManagerII.SetToTorbetorXml(
               new IpDirectorCodecManagerIIDataOject(_aspectRatio,
               _videoFormat,
               _videoStandard,
               _compression,
               _compressionType,
               _fileWrapper,
               _videoFreq,
               _videoMode, _audioType,true,true, // Par defaut on met à true les émissions vidéo et audio
               _metadataMode, _audioCodec));

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_TC_System", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.TcSystem.ToString());
                }

                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_TC_System_str", _namespaceURI, !_merged);
                XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlTCSystem(xCMData.TcSystem).Text);

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Codec", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.VideoCodec.ToString());
                }

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Codec_str", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlVideoCodec(xCMData.VideoCodec).Text);
                }

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Std", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.VideoStd.ToString());
                }

                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Std_str", _namespaceURI, !_merged);
                XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlVideoStd(xCMData.VideoStd).Text);


                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_System", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.VideoSystem.ToString());
                }

                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_System_str", _namespaceURI, !_merged);
                XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlVideoSystem(xCMData.VideoSystem).Text);

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Interlaced", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.Interlaced ? "1" : "0");
                }

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Aspect_Ratio", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.VideoAspectRatio.ToString());
                }

                valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Aspect_Ratio_str", _namespaceURI, !_merged);
                XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlAspectRatio(xCMData.VideoAspectRatio).Text);

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {

                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Bitrate", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.VideoBitrate.ToString());
                }

                if (_metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Audio_Codec", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.AudioCodec.ToString());
                }

                if (_metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Audio_Codec_str", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, CodecManagerIIData.GetTorbetorXmlAudioCodec(xCMData.AudioCodec).Text);
                }

                if (_metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Nb_Audio_Monos", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.NbAudioMonos.ToString());
                }

                if (_merged == false ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Nb_Videos", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.NbVideo.ToString());
                }

                if (_metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_FORCE_MEDIA_METADATA ||
                    _metadataSource == CIPRemoteConstants.MediaMetadataSource.MMS_MIGRATION)
                {
                    valueNode = XmlTools.CreateOrUseExistingNode(_xmlDoc, eltFinf, _prefix, "XT_Video_Type", _namespaceURI, !_merged);
                    XmlTools.SetElementValue(valueNode, xCMData.VideoType.ToString());
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return eltFinf;
        }

        #endregion


    }

}
