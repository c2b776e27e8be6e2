/*
 * Builds the XFile_Clip_Infos XML element that describes one clip for an export. It fills that
 * element from the storage, media item, asset and asset item passed in. When the parent element
 * already holds such a section, the method edits that section in place and reports the merge
 * through the out flag. Otherwise it creates a new element that the caller must insert. Codec
 * values are gathered first and handed to CodecManagerII to derive the TC system fields; then each
 * XT_ child is written, kept or removed according to the merge state and the three update flags.
 * Any exception is logged, and the element built so far is still returned.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using RenlaNix;
using CIpDbParamManager;
using CIpRemoteDb;
using IpdDataObject;
using Log;
using MetadataII;
using StatusPollingII;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Xml;
using ZaltaRel;
using UserManager;
using CodecManager;
using System.Xml.Serialization;
using VirtuelPlaylistElemManager;
using BinManager;
using IPClipManager;
using CAVSP;
using JalreDor;
using ErrorManager;

namespace ThirdPartyMetadataManager
{
    #region class ThirdPartyMetadataManager

    public partial class ThirdPartyMetadataManager : IDisposable
    {
        #region ExportXFileClip_Infos()

        //-------------------------------------
        //! #region private XmlElement ExportXFileClip_Infos(...)
        //-------------------------------------
        private XmlElement ExportXFileClip_Infos(IpdDataObject.Storage _storage, IpdDataObject.MediaItem _mediaItem, IpdDataObject.Asset _asset, IpdDataObject.AssetItem _assetItem,
            XmlDocument _xmlDoc, String _prefix, String _namespaceURI, XmlElement _parentElemToMergeWith, bool _ExportUmIDInfo,
            bool _updateIDs, bool _updateTCs, bool _updateMetadata, ExportMode _mode, out bool _mergedSection)
        {
            // The return value. It stays null only if the merge lookup or CreateElement throws;
            // the caller then gets null after the exception is logged.
            XmlElement _clipInfoElem = null;
            // Reused for every child node. Most blocks reset it to null first, so the null test
            // after them tells "no source value" apart from a node left by an earlier block.
            XmlElement _clipNode = null;

            // Set by the out overloads of CreateOrUseExistingNode. In a merged section, the guards
            // below write a node only when this is false or when the matching update flag is set.
            bool _valueExist;

            String _displayString = String.Empty;
            // Assigned before the try, so the out parameter always has a value, even when an
            // exception is caught. It becomes true only when an existing section is found.
            _mergedSection = false;

            try
            {
                // The merge lookup runs only when the caller supplies a parent. With a null
                // parent, a new section is always built.
                if (_parentElemToMergeWith != null)
                {
                    _clipInfoElem = RenlaNix.XmlTools.SelectNode(_parentElemToMergeWith, "XFile_Clip_Infos");
                }

                if (_clipInfoElem == null)
                {
                    // Created through the document but not appended anywhere here, so the caller
                    // must insert the returned element itself.
                    _clipInfoElem = _xmlDoc.CreateElement(_prefix, "XFile_Clip_Infos", _namespaceURI); // Dans le root ou bien dans le node "XFile_File_Infos"
                }
                else
                {
                    // From here on, a merged section means three things. The storage, LSM and
                    // camera blocks are skipped. The IDs change only under _updateIDs. Most other
                    // fields are written only when absent or when an update flag allows it.
                    _mergedSection = true;
                }

                CodecManager.IpDirectorCodecManagerIIDataOject _ipDirectorCodecmgrData;

                // These are the default codec inputs. Most come from the asset item, but the
                // compression rate, wrapper and audio codec come from the media item.
                IpDirectorAspectRatio _aspectRatio = (IpDirectorAspectRatio)((byte)_assetItem.AspectRatio.Value);
                IpDirectorVideoFormat _videoFormat = (IpDirectorVideoFormat)((UInt32)_assetItem.IpdVideoFormat.Value);
                RenlaNix.CIPRemoteConstants.LsmClipVideoFormat _lsmClipVideoFormat =
                    (RenlaNix.CIPRemoteConstants.LsmClipVideoFormat)((byte)((uint)_assetItem.VideoFormat.Value & 7));
                UInt32 _videoCompressionRate = _mediaItem.VideoCompressionRatio.Value;
                IpDirectorVideoCodec _videoCodec = (IpDirectorVideoCodec)(_assetItem.VideoCompressionType.Value);
                IpDirectorVideoWrapper _videoWrapper = (IpDirectorVideoWrapper)(_mediaItem.FileWrapper.Value);
                IpDirectorVideoFrequency _videoFrequency = (IpDirectorVideoFrequency)((UInt32)_assetItem.VideoFrequency.Value);
                CodecManager.IpDirectorVideoMode _videoMode = (CodecManager.IpDirectorVideoMode)_assetItem.NbChannelAV.Value;
                IpDirectorAudioType _audioType = (IpDirectorAudioType)_assetItem.AudioType.Value;
                RenlaNix.CIPRemoteConstants.Mode _audioMode = _assetItem.Mode.Value;
                IpDirectorAudioCodec _audioCodec = (IpDirectorAudioCodec)_mediaItem.AudioCodec.Value;

                // For LSM clips, the compression rate, wrapper and audio codec switch to the asset
                // item's own fields. The remaining assignments use the same expressions as the
                // defaults above.
                if (_assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.TORBETOR_LSM_CLIP)
                {
                    // Clip LSM ou CLIPTC pour les CDN avec langue primaire
                    _aspectRatio = (IpDirectorAspectRatio)((byte)_assetItem.AspectRatio.Value);
                    _videoFormat = (IpDirectorVideoFormat)((UInt32)_assetItem.IpdVideoFormat.Value);
                    _lsmClipVideoFormat = (RenlaNix.CIPRemoteConstants.LsmClipVideoFormat)((byte)((uint)_assetItem.VideoFormat.Value & 7));
                    _videoCompressionRate = _assetItem.VideoCompressionRate.Value;
                    _videoCodec = (IpDirectorVideoCodec)(_assetItem.VideoCompressionType.Value);
                    _videoWrapper = (IpDirectorVideoWrapper)_assetItem.VideoWrapper.Value;
                    _videoFrequency = (IpDirectorVideoFrequency)((UInt32)_assetItem.VideoFrequency.Value);
                    _videoMode = (CodecManager.IpDirectorVideoMode)_assetItem.NbChannelAV.Value;
                    _audioType = (IpDirectorAudioType)_assetItem.AudioType.Value;
                    _audioMode = _assetItem.Mode.Value;
                    _audioCodec = (IpDirectorAudioCodec)_assetItem.AudioCodec.Value;
                }

                // The gathered values feed SetToTorbetorXml below. In this method, its result is
                // used only for the two XT_TC_System nodes.
                _ipDirectorCodecmgrData = new CodecManager.IpDirectorCodecManagerIIDataOject(
                    _aspectRatio,
                    _videoFormat,
                    _lsmClipVideoFormat,
                    _videoCompressionRate,
                    _videoCodec,
                    _videoWrapper,
                    _videoFrequency,
                    _videoMode,
                    _audioType,
                    true, // Validate the videoCodec depending on other values
                    true, // Validate the videoWrapper depending on other values
                    _audioMode,
                    _audioCodec);

                // The TORBETOR XML codec data derived here drives the TC system fields. They are only
                // written when IsTcSystemWasChanged is set.
                CodecManager.TorbetorXmlCodecManagerIIDataOject _torbetorXmlCodecmgrData = CodecManager.CodecManagerII.SetToTorbetorXml(_ipDirectorCodecmgrData);

                // With _updateIDs set, XT_UmID mirrors ClipLouthID even in a merged section: it is
                // written when the ID is non-empty and removed when it is null or empty. Without
                // the flag, any existing node is left alone. The length test uses the untrimmed
                // value, so an ID made only of spaces is still written.
                if (_updateIDs)
                {
                    _clipNode = null;
                    if (!_assetItem.ClipLouthID.IsNull && _assetItem.ClipLouthID.Value.Length > 0)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_UmID", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.ClipLouthID.Value);
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_UmID");
                    }
                }

                // Here both the test and the written value are trimmed. An all-space VarID
                // therefore counts as missing and removes XT_VarID.
                if (_updateIDs)
                {
                    _clipNode = null;
                    if (!_assetItem.VarID.IsNull && _assetItem.VarID.Value.Trim().Length > 0)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_VarID", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.VarID.Value.Trim());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_VarID");
                    }
                }

                // Storage and LSM numbering are written only into new sections; merging never
                // touches these nodes. Each create-then-remove pair leaves no stale node behind
                // when the source value is missing.
                if (!_mergedSection)
                {
                    _clipNode = null;
                    // A null storage or a null name removes XT_Name. Otherwise the trimmed storage
                    // name is written.
                    if (_storage != null && _storage.Name.IsNull == false) // si on n'a pas de storage, on reste par egal a l'id_loc du store de l'asset
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Name", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _storage.Name.Value.Trim());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_Name");
                    }

                    _clipNode = null;
                    // The LSM number is written as its decimal ToString form. When it is null, the
                    // node is removed.
                    if (!_assetItem.LsmNum.IsNull) // si on n'a pas de LSM_NUM, on reste par egal a l'id_loc du store de l'asset
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_UserNb", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.LsmNum.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_UserNb");
                    }

                    // Each of the three storage fields below is removed when _storage is null.
                    _clipNode = null;
                    if (_storage != null && _storage.NumUser.IsNull == false)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_SerialNumber", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _storage.SerialNumber.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_SerialNumber");
                    }

                    _clipNode = null;
                    if (_storage != null && _storage.IpAddress.IsNull == false)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_IP_Address1", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _storage.IpAddress.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_IP_Address1");
                    }

                    _clipNode = null;
                    if (_storage != null && _storage.IpAddress.IsNull == false)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_IP_Address2", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _storage.IpAddress2.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_IP_Address2");
                    }
                }

                // XT_NumClip carries LsmID. Like the storage fields, it is only written or removed
                // in a new section.
                if (!_mergedSection)
                {
                    _clipNode = null;
                    if (!_assetItem.LsmID.IsNull)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_NumClip", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.LsmID.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_NumClip");
                    }
                }

                // The camera and preferred-camera fields follow the same rule: written in new
                // sections, removed when null, untouched when merging.
                if (!_mergedSection)
                {
                    _clipNode = null;
                    if (!_assetItem.Camera.IsNull)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Camera", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.Camera.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_Camera");
                    }
                }

                if (!_mergedSection)
                {
                    _clipNode = null;
                    if (!_assetItem.CameraPref.IsNull)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Camera_Pref", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.CameraPref.Value.ToString());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_Camera_Pref");
                    }
                }

                // The camera label uses the trimmed SourceName. In a merged section, an existing
                // label is kept and only a missing one is filled in.
                if (_assetItem.SourceName.Value != null)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Camera_Label", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.SourceName.Value.Trim());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_Camera_Label");
                    }
                }

                // Among the fields written under this keep-or-fill rule, the rating is one that
                // _updateMetadata can also overwrite in a merged section. A null InterestLevel
                // writes nothing and removes nothing.
                if (!_asset.InterestLevel.IsNull)
                {
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Rating", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateMetadata == true)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _asset.InterestLevel.Value.ToString());
                    }
                }

                // Both TC system nodes depend on the codec manager reporting a change. When it
                // reports none, existing nodes are neither updated nor removed.
                if (_torbetorXmlCodecmgrData.IsTcSystemWasChanged)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_TC_System", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _torbetorXmlCodecmgrData.TcSystem.ToString());
                    }
                }

                if (_torbetorXmlCodecmgrData.IsTcSystemWasChanged)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_TC_System_str", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        // This is the text form of the same TcSystem value, as returned by
                        // GetTorbetorXmlTCSystem.
                        RenlaNix.XmlTools.SetElementValue(_clipNode, CodecManager.CodecManagerIIData.GetTorbetorXmlTCSystem(_torbetorXmlCodecmgrData.TcSystem).Text);
                    }
                }

                // For an LSM clip whose LsmID is 0, the offset is written as "0" unconditionally,
                // which overwrites an existing value even in a merged section. Other clips use
                // GetOffsetTC, guarded like the other fields.
                if (_assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.TORBETOR_LSM_CLIP && _assetItem.LsmID.Value == 0)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Offset_TC", _namespaceURI, !_mergedSection, out _valueExist);
                    RenlaNix.XmlTools.SetElementValue(_clipNode, "0");
                }
                else
                {
                    Int64 _tcOffset = _assetItem.GetOffsetTC();
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Offset_TC", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _tcOffset.ToString());
                    }
                }
                // The same LSM-clip-with-zero-id test picks the limit source. GetTcToField
                // converts the time-of-day IN limit, on the TORBETOR_SYSTEM primary, into a field
                // count. All other clips use ProtectIn when it is not null.
                if (_assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.TORBETOR_LSM_CLIP && _assetItem.LsmID.Value == 0)
                {
                    UInt32 _fieldsIn = 0;
                    
                    // The start and end stamps bracket only the GetTcToField call, so the logged
                    // milliseconds measure that call alone.
                    DateTime _startGettcfieldIn = DateTime.Now;
                    bool res = StatusPollingClient.GetTcToField(_assetItem.GetIDLSMEx(), _assetItem.AssetItemTodLimitIn.Value, RenlaNix.CIPRemoteConstants.TC_PRIMARY.TORBETOR_SYSTEM, out _fieldsIn);
                    if (res)
                    {
                        DateTime _endGettcfieldIn = DateTime.Now;
                        Log.CLog.Log.AddLog(m_LogType,
                            String.Format("StatusPollingClient.GetTcToField [XT_LimitIn] IN in {0} ms -- TCin : {1} - Fields : {2}",
                            (_endGettcfieldIn - _startGettcfieldIn).TotalMilliseconds,
                            _assetItem.AssetItemTodLimitIn.Value,
                            _fieldsIn));

                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Limit_IN", _namespaceURI, !_mergedSection, out _valueExist);
                        if (!_mergedSection || _valueExist == false)
                        {
                            RenlaNix.XmlTools.SetElementValue(_clipNode, _fieldsIn.ToString());
                        }
                    }
                    else
                    {
                        // On failure there is only a log line. XT_Limit_IN is neither written nor
                        // removed, so a merged section keeps its earlier value and a new section
                        // gets no node.
                        DateTime _endGettcfieldIn = DateTime.Now;
                        Log.CLog.Log.AddLog(m_LogType,
                            String.Format("StatusPollingClient.GetTcToField [XT_LimitIn] IN doesn't work in {0} ms - TCin : {1}",
                            (_endGettcfieldIn - _startGettcfieldIn).TotalMilliseconds,
                            _assetItem.AssetItemTodLimitIn.Value));
                    }
                }
                else if (!_assetItem.ProtectIn.IsNull)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Limit_IN", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.ProtectIn.Value.ToString());
                    }
                }

                // This mirrors the IN limit for the OUT side: the same condition, a field count
                // from GetTcToField on the time-of-day OUT limit, and ProtectOut otherwise.
                if (_assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.TORBETOR_LSM_CLIP && _assetItem.LsmID.Value == 0)
                {
                    UInt32 _fieldsOut = 0;
                    DateTime _startGettcfieldOut = DateTime.Now;
                    bool res = StatusPollingClient.GetTcToField(_assetItem.GetIDLSMEx(), _assetItem.AssetItemTodLimitOut.Value, RenlaNix.CIPRemoteConstants.TC_PRIMARY.TORBETOR_SYSTEM, out _fieldsOut);
                    if (res)
                    {
                        DateTime _endGettcfieldOut = DateTime.Now;
                        Log.CLog.Log.AddLog(m_LogType,
                            String.Format("StatusPollingClient.GetTcToField [XT_LimitOut] OUT {0} ms -- TCOut : {1} - Fields : {2}",
                            (_endGettcfieldOut - _startGettcfieldOut).TotalMilliseconds,
                            _assetItem.AssetItemTodLimitOut.Value,
                            _fieldsOut));

                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Limit_OUT", _namespaceURI, !_mergedSection, out _valueExist);
                        if (!_mergedSection || _valueExist == false)
                        {
                            RenlaNix.XmlTools.SetElementValue(_clipNode, _fieldsOut.ToString());
                        }
                    }
                    else
                    {
                        // A failed OUT conversion also only logs, leaving XT_Limit_OUT as it was.
                        DateTime _endGettcfieldOut = DateTime.Now;
                        Log.CLog.Log.AddLog(m_LogType,
                            String.Format("StatusPollingClient.GetTcToField [XT_LimitOut] OUT doesn't work in {0} ms - TCout : {1}",
                            (_endGettcfieldOut - _startGettcfieldOut).TotalMilliseconds,
                            _assetItem.AssetItemTodLimitOut.Value));
                    }
                }
                else if (!_assetItem.ProtectOut.IsNull)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Limit_OUT", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.ProtectOut.Value.ToString());
                    }
                }

                // The clip material ID follows the VarID rule under _updateIDs: it is trimmed,
                // written when non-blank and removed otherwise.
                if (_updateIDs)
                {
                    _clipNode = null;
                    if (!_assetItem.ClipMaterialID.IsNull && _assetItem.ClipMaterialID.Value.Trim().Length > 0)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Clip_Material_ID", _namespaceURI, !_mergedSection, out _valueExist);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.ClipMaterialID.Value.Trim());
                    }
                    if (_clipNode == null)
                    {
                        XmlTools.RemoveNode(_clipInfoElem, "XT_Clip_Material_ID");
                    }
                }

                // The raw XT_Short_IN bound is written only when _updateTCs is set. Without the
                // flag, even a new section gets no XT_Short_IN node.
                if (_updateTCs)
                {
                    if (!_assetItem.BorneIn.IsNull) // si c'est null, on reste par egal a la durée du store de l'asset
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.BorneIn.Value.ToString());
                    }
                }

                // The string form of the IN timecode is written in a new section, when the merged
                // node has no value, or when _updateTCs is set.
                if (!_assetItem.AssetItemTodTCIn.IsNull) // si c'est null, on reste par egal a la durée du store de l'asset
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_TC_str", _namespaceURI,
                                                                            !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.AssetItemTodTCIn.Value.ToString(false, false, false));
                    }
                }

                // The raw OUT bound is, like XT_Short_IN, written only under _updateTCs.
                if (_updateTCs)
                {
                    if (!_assetItem.BorneOut.IsNull) // si c'est null, on reste par egal a la durée du store de l'asset
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_OUT", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.BorneOut.Value.ToString());
                    }
                }

                if (!_assetItem.AssetItemTodTCOut.IsNull) // si c'est null, on reste par egal a la durée du store de l'asset
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_OUT_TC_str", _namespaceURI,
                                                                            !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.AssetItemTodTCOut.Value.ToString(false, false, false));
                    }
                }

                // The duration is the difference of the two raw bounds, cast to UInt32. For
                // example, BorneIn 1000 and BorneOut 1250 write "250". Both bounds must be
                // non-null.
                if (!_assetItem.BorneIn.IsNull && !_assetItem.BorneOut.IsNull) // si c'est null, on reste par egal a la durée du store de l'asset
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Clip_Duration", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        UInt32 _duration = (UInt32)(_assetItem.BorneOut.Value - _assetItem.BorneIn.Value);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _duration.ToString());
                    }
                }

                // The string duration comes from TimeCode.GetDuration between the IN and OUT
                // timecodes, with trailing whitespace trimmed.
                if (!_assetItem.AssetItemTodLimitIn.IsNull && !_assetItem.AssetItemTodLimitOut.IsNull)
                {
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Clip_Duration_str", _namespaceURI,
                                                                            !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.GetDuration(
                            _assetItem.AssetItemTodTCIn.Value, _assetItem.AssetItemTodTCOut.Value).ToString().TrimEnd());
                    }
                }

                byte[] _nameTab;

                // The clip name is written in new sections or when _updateMetadata is set. Unlike
                // most fields, it ignores whether the node already has a value.
                if (!_mergedSection || _updateMetadata == true)
                {
                    //------------------------
                    // Nom du clip
                    //------------------------
                    bool _isTooBig;
                    // The trimmed name is sent through a byte array of ClipNameSize and back, with
                    // the too-big flag passed to the reverse conversion. The padding left by that
                    // round trip is trimmed afterwards.
                    _nameTab = RenlaNix.CConvert.Converter.StringToByteArray(_assetItem.Name.Value.Trim(), CIPRemoteConstants.ClipNameSize, out _isTooBig);
                    _displayString = RenlaNix.CConvert.Converter.ByteArrayToString(_isTooBig, _nameTab);
                    _displayString = _displayString.TrimEnd();
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_ClipName", _namespaceURI, !_mergedSection);
                    RenlaNix.XmlTools.SetElementValue(_clipNode, _displayString);
                }

                // Keywords are exported only in Xml_Full mode, and only for a new section or when
                // _updateMetadata is set.
                if (_mode == ExportMode.Xml_Full)
                {
                    //------------------------
                    // Keywords
                    //------------------------
                    if (!_mergedSection || _updateMetadata == true)
                    {
                        // This try has its own catch. A failure in the parameter lookup or in
                        // GetKeywords is logged without abandoning the fields that follow.
                        try
                        {
                            // Keywords are taken from the asset only when the Keyword64 database
                            // parameter is false.
                            if (!(CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64))
                            {
                                List<IpdDataObject.Keyword> _keyWordList = _asset.GetKeywords();

                                if (_keyWordList != null)
                                {
                                    // List positions 0 to 4 map to XT_Keyword_1 through
                                    // XT_Keyword_5. Entries past the fifth never get an XT_Keyword
                                    // node in the section.
                                    for (int _cpt = 0; _cpt < _keyWordList.Count; _cpt++)
                                    {
                                        switch (_cpt)
                                        {
                                            case 0:
                                                _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Keyword_1", _namespaceURI, !_mergedSection);
                                                break;
                                            case 1:
                                                _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Keyword_2", _namespaceURI, !_mergedSection);
                                                break;
                                            case 2:
                                                _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Keyword_3", _namespaceURI, !_mergedSection);
                                                break;
                                            case 3:
                                                _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Keyword_4", _namespaceURI, !_mergedSection);
                                                break;
                                            case 4:
                                                _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Keyword_5", _namespaceURI, !_mergedSection);
                                                break;
                                            default:
                                                // Not supported keyword
                                                _clipNode = _xmlDoc.CreateElement("INVALID KEYWORD");
                                                break;
                                        }

                                        // A non-null entry writes its trimmed text. A null entry
                                        // sets IsEmpty on the chosen node, which clears that
                                        // element's content so it serializes as a self-closing
                                        // tag.
                                        if (_keyWordList[_cpt] != null)
                                        {
                                            RenlaNix.XmlTools.SetElementValue(_clipNode, _keyWordList[_cpt].Value.Value.Trim());
                                        }
                                        else
                                        {
                                            // Not supported keyword
                                            _clipNode.IsEmpty = true;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception _exKC)
                        {
                            Log.CLog.Log.AddException(m_LogType, _exKC);
                        }
                    }
                }

                // XT_ClipIdSrc is written only in new sections when SourceLouthID is non-blank.
                // There is no removal branch, so nothing is removed when the ID is missing.
                if (!_mergedSection)
                {
                    _clipNode = null;
                    if (!_assetItem.SourceLouthID.IsNull && _assetItem.SourceLouthID.Value.Trim().Length > 0)
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_ClipIdSrc", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.SourceLouthID.Value.ToString().Trim()); // UM ID du clip source dont le clip courant au chutage d'un fill vidéo
                    }
                }

                // The fill-and-key type node is always created, with no null test on the source.
                // The "D" format writes the enum's integer in decimal; for example, a value of 2
                // writes "2".
                _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_FillAndKey_Type", _namespaceURI, !_mergedSection, out _valueExist);
                if (!_mergedSection || _valueExist == false || _updateMetadata == true)
                {
                    RenlaNix.XmlTools.SetElementValue(_clipNode, ((int)_asset.FillAndKeyType.Value).ToString("D")); // Fill and clé associé
                }
                if (!_mergedSection || _updateMetadata == true)
                {
                    _clipNode = null;
                    // The linked fill-and-key ID is written only when CUtil finds it not null,
                    // empty or all spaces. The node is never removed here.
                    if (!RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_assetItem.FillAndKeyLouthID.Value))
                    {
                        _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_FillAndKey", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.FillAndKeyLouthID.Value); // Fill et clé associés
                    }
                }

                // The primary TC type is cast to byte and written in decimal. The node is
                // refreshed in a merged section when it is empty or when _updateTCs is set.
                if (!_asset.PrimaryType.IsNull)
                {
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_Primary_TC", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, ((byte)_asset.PrimaryType.Value).ToString());
                    }
                }
                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_Primary_TC");
                }


                // The IN timecode is converted with ToUInt64ForOCX and passed through
                // ReverseUInt64. It is then written as 16 uppercase hex digits, zero-padded by
                // "X16"; for example, 0x1A becomes "000000000000001A".
                if (!_assetItem.AssetItemTodTCIn.IsNull)
                {
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_LTC", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        UInt64 _ui64_value = _assetItem.AssetItemTodTCIn.Value.ToUInt64ForOCX();
                        _ui64_value = RenlaNix.CConvert.Converter.ReverseUInt64(_ui64_value);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _ui64_value.ToString("X16"));
                    }
                }

                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_LTC");
                }

                // This string is produced from the same IN timecode by ToStringTorbetorMetadata.
                // Its refresh rule matches the hex node above.
                if (!_assetItem.AssetItemTodTCIn.IsNull)
                {
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_LTC_str_TORBETOR", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        // This is the same IN timecode rendered in the YYMMDD_HHMMSS_FF TORBETOR
                        // metadata layout.
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.AssetItemTodTCIn.Value.ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateTimeStrTorbetor));
                    }
                }

                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_LTC_str_TORBETOR");
                }

                // The user timecode repeats the IN timecode's pattern: a hex node, a TORBETOR
                // string node, and then its type as a number and as a label.
                if (!_assetItem.AssetItemUserTCIn.IsNull)
                {
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_UserTC", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        UInt64 _ui64_value = _assetItem.AssetItemUserTCIn.Value.ToUInt64ForOCX();
                        _ui64_value = RenlaNix.CConvert.Converter.ReverseUInt64(_ui64_value);
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _ui64_value.ToString("X16"));
                    }
                }

                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_UserTC");
                }

                if (!_assetItem.AssetItemUserTCIn.IsNull)
                {
                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_UserTC_str_TORBETOR", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false || _updateTCs == true)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _assetItem.AssetItemUserTCIn.Value.ToStringTorbetorMetadata(CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateTimeStrTorbetor));
                    }
                }

                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_UserTC_str_TORBETOR");
                }

                if (!_assetItem.AssetItemUserTCIn.IsNull)
                {
                    _clipNode = null;
                    // The type nodes are not refreshed by _updateTCs. In a merged section, they
                    // are written only when missing.
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_UserTC_Type", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, ((byte)_assetItem.AssetItemUserTCIn.Value.Type).ToString());
                    }
                }

                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_UserTC_Type");
                }

                // Only three TC_TYPE values have labels. Any other type leaves _s_value empty, so
                // the element is written with empty text.
                if (!_assetItem.AssetItemUserTCIn.IsNull)
                {
                    string _s_value = string.Empty;
                    switch (_assetItem.AssetItemUserTCIn.Value.Type)
                    {
                        case CIPRemoteConstants.TC_TYPE.ANC_VITC:
                            _s_value = "HANC VITC";
                            break;
                        case CIPRemoteConstants.TC_TYPE.ANC_LTC:
                            _s_value = "HANC LTC";
                            break;
                        case CIPRemoteConstants.TC_TYPE.ANAL_LTC:
                            _s_value = "Anal LTC";
                            break;
                    }

                    _clipNode = null;
                    _clipNode = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, _clipInfoElem, _prefix, "XT_Short_IN_UserTC_Type_str", _namespaceURI, !_mergedSection, out _valueExist);
                    if (!_mergedSection || _valueExist == false)
                    {
                        RenlaNix.XmlTools.SetElementValue(_clipNode, _s_value);
                    }
                }

                if (_clipNode == null)
                {
                    XmlTools.RemoveNode(_clipInfoElem, "XT_Short_IN_UserTC_Type_str");
                }
            }
            catch (Exception _ex)
            {
                // Any failure above lands here and is only logged. The partly built element is
                // returned, and _mergedSection keeps whatever value it had reached.
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return _clipInfoElem;
        }

        #endregion // Fin : ExportXFileClip_Infos()
    }

    #endregion // Fin : class ThirdPartyMetadataManager
}
