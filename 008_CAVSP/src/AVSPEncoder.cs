/*
 * Converts between lists of values and the byte layout of AVSP frames. Encode flattens an object
 * array into one byte array, choosing each value's layout by its runtime type. Decode walks a list
 * of AVSPType descriptors over a received buffer and reads one value per descriptor into an object
 * array. The static AVSPType fields are ready-made descriptors: each pairs an AVSPEncoderType case
 * with an optional length and a version, and Decode passes that version on as the data object's
 * CodageStyle. Decode keeps a byte cursor into the buffer and a slot index into the result, and
 * several data objects need a field selector, which Decode takes either from the parent CAVSP or
 * from an inline selector descriptor and appends as the last result. Failures inside the coding
 * loops are logged and turned into an error code with a null output.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using RenlaNix;

using Log;

using IpdDataObject;

namespace CAVSP
{
    /// <summary>
    /// The attribute lets the runtime serializers include instances of this class; static fields
    /// such as the descriptors below are never part of that instance state.
    /// </summary>
    [Serializable()]    
    public class AVSPEncoder
    {
        /// <summary>
        /// Each descriptor names the Decode case to run. These are public, non-readonly static
        /// fields shared by every caller, so reassigning one changes it for every later decode. The
        /// one-argument constructor leaves Length and Version at AVSPType's defaults, while the few
        /// built with extra arguments pass -1 as Length and a version number.
        /// </summary>
        public static AVSPType AVSP_byte = new AVSPType(AVSPEncoderType.AVSP_byte);
        public static AVSPType AVSP_UInt64 = new AVSPType(AVSPEncoderType.AVSP_UInt64);
        public static AVSPType AVSP_Int32 = new AVSPType(AVSPEncoderType.AVSP_Int32);
        public static AVSPType AVSP_UInt32 = new AVSPType(AVSPEncoderType.AVSP_UInt32);
        public static AVSPType AVSP_Int16 = new AVSPType(AVSPEncoderType.AVSP_Int16);
        public static AVSPType AVSP_UInt16 = new AVSPType(AVSPEncoderType.AVSP_UInt16);
        public static AVSPType AVSP_CGroupList = new AVSPType(AVSPEncoderType.AVSP_CGroupList);
        public static AVSPType AVSP_achar = new AVSPType(AVSPEncoderType.AVSP_achar);
        public static AVSPType AVSP_aint = new AVSPType(AVSPEncoderType.AVSP_aint);
        public static AVSPType AVSP_auint = new AVSPType(AVSPEncoderType.AVSP_auint);
        public static AVSPType AVSP_InfoFieldSelector = new AVSPType(AVSPEncoderType.AVSP_InfoFieldSelector);
        public static AVSPType AVSP_abyte = new AVSPType(AVSPEncoderType.AVSP_abyte);
        public static AVSPType AVSP_TimeStamp = new AVSPType(AVSPEncoderType.AVSP_TimeStamp);
        public static AVSPType AVSP_IpNumOpDB = new AVSPType(AVSPEncoderType.AVSP_IpNumOpDB);
        public static AVSPType AVSP_Version = new AVSPType(AVSPEncoderType.AVSP_Version);
        public static AVSPType AVSP_TimeCode = new AVSPType(AVSPEncoderType.AVSP_TimeCode);
        public static AVSPType AVSP_CInfoTimeLine = new AVSPType(AVSPEncoderType.AVSP_CInfoTimeLine);
        public static AVSPType AVSP_LsmSerialNum = new AVSPType(AVSPEncoderType.AVSP_LsmSerialNum);
        public static AVSPType AVSP_IDLSM = new AVSPType(AVSPEncoderType.AVSP_IDLSM);
        public static AVSPType AVSP_IDLSMEx = new AVSPType(AVSPEncoderType.AVSP_IDLSMEx);
        public static AVSPType AVSP_CMulticamStatut = new AVSPType(AVSPEncoderType.AVSP_CMulticamStatut);
        public static AVSPType AVSP_CMulticamCapacity = new AVSPType(AVSPEncoderType.AVSP_CMulticamCapacity);        
        public static AVSPType AVSP_PlayListList = new AVSPType(AVSPEncoderType.AVSP_PlayListList);
        /// <summary>
        /// The field is called AVSP_PlayList but wraps AVSP_PlayListItem, so search by the enum
        /// value when tracing which Decode case a descriptor runs.
        /// </summary>
        public static AVSPType AVSP_PlayList = new AVSPType(AVSPEncoderType.AVSP_PlayListItem);
        /// <summary>
        /// Uses the same Decode case as AVSP_PlayList, but with Length -1 and Version 2. The
        /// PlayListItem case copies the version into the item's CodageStyle before FromByte, so
        /// this descriptor hands the item version 2. It does not use the AVSP_PlayListIpCLIENT enum
        /// value (126), which reaches identical code through its own case label.
        /// </summary>
        public static AVSPType AVSP_PlayListIpCLIENT = new AVSPType(AVSPEncoderType.AVSP_PlayListItem, -1, 2);
        public static AVSPType AVSP_PlaylistElem = new AVSPType(AVSPEncoderType.AVSP_PlaylistElem);
        public static AVSPType AVSP_PlaylistTag = new AVSPType(AVSPEncoderType.AVSP_PlaylistTag);
        public static AVSPType AVSP_Playlists = new AVSPType(AVSPEncoderType.AVSP_Playlists);
        public static AVSPType AVSP_TimelineList = new AVSPType(AVSPEncoderType.AVSP_TimelineList);
        public static AVSPType AVSP_Timeline = new AVSPType(AVSPEncoderType.AVSP_Timeline);
        public static AVSPType AVSP_Timelines = new AVSPType(AVSPEncoderType.AVSP_Timelines);
        public static AVSPType AVSP_TimelineTrack = new AVSPType(AVSPEncoderType.AVSP_TimelineTrack);
        public static AVSPType AVSP_TimelineElem = new AVSPType(AVSPEncoderType.AVSP_TimelineElem);
        public static AVSPType AVSP_TimelineArg = new AVSPType(AVSPEncoderType.AVSP_TimelineArg);
        public static AVSPType AVSP_TimelineConfigArg = new AVSPType(AVSPEncoderType.AVSP_TimelineConfigArg);
        /// <summary>
        /// The two TimelineInfoCopy descriptors share one Decode case and differ only by Version: 1
        /// here and 2 in the IpClient one. The case turns that number into the TimelineInfoCopy's
        /// CodageStyle before it reads its bytes.
        /// </summary>
        public static AVSPType AVSP_TimelineInfoCopy = new AVSPType(AVSPEncoderType.AVSP_TimelineInfoCopy, -1, 1);
        public static AVSPType AVSP_TimelineInfoCopyIpClient = new AVSPType(AVSPEncoderType.AVSP_TimelineInfoCopy, -1, 2);        
        public static AVSPType AVSP_TimelineConvertPlaylist = new AVSPType(AVSPEncoderType.AVSP_TimelineConvertPlaylist);
        public static AVSPType AVSP_TimelineInsertArg = new AVSPType(AVSPEncoderType.AVSP_TimelineInsertArg);
        public static AVSPType AVSP_TimelineInsertAirEditArg = new AVSPType(AVSPEncoderType.AVSP_TimelineInsertAirEditArg);
        public static AVSPType AVSP_TimelineDeleteArg = new AVSPType(AVSPEncoderType.AVSP_TimelineDeleteArg);
        public static AVSPType AVSP_TimelineCutArg = new AVSPType(AVSPEncoderType.AVSP_TimelineCutArg);
        public static AVSPType AVSP_TimelineExtendArg = new AVSPType(AVSPEncoderType.AVSP_TimelineExtendArg);
        public static AVSPType AVSP_TimelineMoveArg = new AVSPType(AVSPEncoderType.AVSP_TimelineMoveArg);
        public static AVSPType AVSP_TimelineSlipArg = new AVSPType(AVSPEncoderType.AVSP_TimelineSlipArg);
        public static AVSPType AVSP_TimelineSlideArg = new AVSPType(AVSPEncoderType.AVSP_TimelineSlideArg);
        public static AVSPType AVSP_TimelineReplaceArg = new AVSPType(AVSPEncoderType.AVSP_TimelineReplaceArg);
        public static AVSPType AVSP_TimelineEffectArg = new AVSPType(AVSPEncoderType.AVSP_TimelineEffectArg);        
        public static AVSPType AVSP_TimelineSpeedArg = new AVSPType(AVSPEncoderType.AVSP_TimelineSpeedArg);
        public static AVSPType AVSP_TimelineTagArg = new AVSPType(AVSPEncoderType.AVSP_TimelineTagArg);
        public static AVSPType AVSP_TimelineNotify = new AVSPType(AVSPEncoderType.AVSP_TimelineNotify);
        public static AVSPType AVSP_TimelineNotifyList = new AVSPType(AVSPEncoderType.AVSP_TimelineNotifyList);
        public static AVSPType AVSP_TimelineGCNotify = new AVSPType(AVSPEncoderType.AVSP_TimelineGCNotify);
        public static AVSPType AVSP_TimelinePullNotify = new AVSPType(AVSPEncoderType.AVSP_TimelinePullNotify);        
        public static AVSPType AVSP_TimelineMergeArg = new AVSPType(AVSPEncoderType.AVSP_TimelineMergeArg);
        public static AVSPType AVSP_TimelineCommitArg = new AVSPType(AVSPEncoderType.AVSP_TimelineCommitArg);
        public static AVSPType AVSP_TimelineGCArg = new AVSPType(AVSPEncoderType.AVSP_TimelineGCArg);
        public static AVSPType AVSP_TimelinePullArg = new AVSPType(AVSPEncoderType.AVSP_TimelinePullArg);
        public static AVSPType AVSP_TimelineStatus = new AVSPType(AVSPEncoderType.AVSP_TimelineStatus);
        public static AVSPType AVSP_CInfoDB = new AVSPType(AVSPEncoderType.AVSP_CInfoDB);
        /// <summary>
        /// The three clip descriptors share one Decode case that builds a Clip. Version 1, 2 or 3
        /// becomes the clip's CodageStyle, so the descriptor chosen must match what the sender
        /// wrote. Length is -1 in all three, and the Clip case does not read it.
        /// </summary>
        public static AVSPType AVSP_Clip_V1 = new AVSPType(AVSPEncoderType.AVSP_Clip_V1, -1, 1);
        public static AVSPType AVSP_Clip_V2 = new AVSPType(AVSPEncoderType.AVSP_Clip_V2, -1, 2);
        public static AVSPType AVSP_Clip_V3 = new AVSPType(AVSPEncoderType.AVSP_Clip_V3, -1, 3);
        public static AVSPType AVSP_Clips = new AVSPType(AVSPEncoderType.AVSP_Clips, -1, 3);
        public static AVSPType AVSP_InfoPlayers = new AVSPType(AVSPEncoderType.AVSP_InfoPlayers);
        public static AVSPType AVSP_VtrsInfo = new AVSPType(AVSPEncoderType.AVSP_VtrsInfo);
        public static AVSPType AVSP_CTakeInfos = new AVSPType(AVSPEncoderType.AVSP_CTakeInfos);
        public static AVSPType AVSP_PlayerAudioOutputLevels = new AVSPType(AVSPEncoderType.AVSP_PlayerAudioOutputLevels);
        public static AVSPType AVSP_CInfoRecorders = new AVSPType(AVSPEncoderType.AVSP_CInfoRecorders);
        public static AVSPType AVSP_RecorderAudioOutputLevels = new AVSPType(AVSPEncoderType.AVSP_RecorderAudioOutputLevels);
        public static AVSPType AVSP_CRecEvent = new AVSPType(AVSPEncoderType.AVSP_CRecEvent);
        public static AVSPType AVSP_ConfigMulticam = new AVSPType(AVSPEncoderType.AVSP_ConfigMulticam);
        public static AVSPType AVSP_ConfigBaseMulticam = new AVSPType(AVSPEncoderType.AVSP_ConfigBaseMulticam);
        public static AVSPType AVSP_InfoUser = new AVSPType(AVSPEncoderType.AVSP_InfoUser);
        public static AVSPType AVSP_ResGpiConfig = new AVSPType(AVSPEncoderType.AVSP_ResGpiConfig);
        public static AVSPType AVSP_PortGpiConfig = new AVSPType(AVSPEncoderType.AVSP_PortGpiConfig);
        public static AVSPType AVSP_FunctionGpiConfig = new AVSPType(AVSPEncoderType.AVSP_FunctionGpiConfig);
        public static AVSPType AVSP_ConfigSerial = new AVSPType(AVSPEncoderType.AVSP_ConfigSerial);
        public static AVSPType AVSP_Config_AV4 = new AVSPType(AVSPEncoderType.AVSP_Config_AV4);
        public static AVSPType AVSP_CClipSummaryTrsfrt = new AVSPType(AVSPEncoderType.AVSP_CClipSummaryTrsfrt);
        public static AVSPType AVSP_ConfigHardware = new AVSPType(AVSPEncoderType.AVSP_ConfigHardware);
        public static AVSPType AVSP_ConfigStandard = new AVSPType(AVSPEncoderType.AVSP_ConfigStandard);        
        public static AVSPType AVSP_RecModule = new AVSPType(AVSPEncoderType.AVSP_RecModule);
        public static AVSPType AVSP_AudioInputGain = new AVSPType(AVSPEncoderType.AVSP_AudioInputGain);
        public static AVSPType AVSP_PlayModule = new AVSPType(AVSPEncoderType.AVSP_PlayModule);
        public static AVSPType AVSP_AudioOutput = new AVSPType(AVSPEncoderType.AVSP_AudioOutput);        
        public static AVSPType AVSP_Config_HD = new AVSPType(AVSPEncoderType.AVSP_Config_HD);
        public static AVSPType AVSP_Config_SDTI = new AVSPType(AVSPEncoderType.AVSP_Config_SDTI);
        public static AVSPType AVSP_Autorisations = new AVSPType(AVSPEncoderType.AVSP_Autorisations);
        public static AVSPType AVSP_Monitoring = new AVSPType(AVSPEncoderType.AVSP_Monitoring);
        public static AVSPType AVSP_SetupLSM = new AVSPType(AVSPEncoderType.AVSP_SetupLSM);
        public static AVSPType AVSP_SetupLSMSet = new AVSPType(AVSPEncoderType.AVSP_SetupLSMSet);
        public static AVSPType AVSP_CInfoNet = new AVSPType(AVSPEncoderType.AVSP_CInfoNet);
        public static AVSPType AVSP_CNetInfoMachine = new AVSPType(AVSPEncoderType.AVSP_CNetInfoMachine);
        public static AVSPType AVSP_CIPDirectorZalneVel = new AVSPType(AVSPEncoderType.AVSP_CIPDirectorZalneVel);
        public static AVSPType AVSP_CIPDirectorZalneVels = new AVSPType(AVSPEncoderType.AVSP_CIPDirectorZalneVels);
        public static AVSPType AVSP_CRemoveElems = new AVSPType(AVSPEncoderType.AVSP_CRemoveElems);
        public static AVSPType AVSP_CRemoveElemsLsm = new AVSPType(AVSPEncoderType.AVSP_CRemoveElemsLsm);
        public static AVSPType AVSP_CInfoGPIIns = new AVSPType(AVSPEncoderType.AVSP_CInfoGPIIns);
        public static AVSPType AVSP_CInfoGPIOuts = new AVSPType(AVSPEncoderType.AVSP_CInfoGPIOuts);
        /// <summary>
        /// The field is AVSP_CInfoPLOSD but the enum member is AVSP_CInfosPLOSD (119), which is the
        /// case label Decode switches on.
        /// </summary>
        public static AVSPType AVSP_CInfoPLOSD = new AVSPType(AVSPEncoderType.AVSP_CInfosPLOSD);
        public static AVSPType AVSP_ZalneVelLoaded = new AVSPType(AVSPEncoderType.AVSP_ZalneVelLoaded);
        public static AVSPType AVSP_Cdm2AvhStatus = new AVSPType(AVSPEncoderType.AVSP_Cdm2AvhStatus);
        public static AVSPType AVSP_Cdm2EncoderStatus = new AVSPType(AVSPEncoderType.AVSP_Cdm2EncoderStatus);
        public static AVSPType AVSP_Cdm2ServerStatus = new AVSPType(AVSPEncoderType.AVSP_Cdm2ServerStatus);
        public static AVSPType AVSP_SdtiNetworkDatas = new AVSPType(AVSPEncoderType.AVSP_SdtiNetworkDatas);
		public static AVSPType AVSP_MulticamInformation = new AVSPType(AVSPEncoderType.AVSP_MulticamInformation);
        public static AVSPType AVSP_TargetJobProgressInfos = new AVSPType(AVSPEncoderType.AVSP_TargetJobProgressInfos);
        public static AVSPType AVSP_aTargetHistoryJob = new AVSPType(AVSPEncoderType.AVSP_aTargetHistoryJob);
        public static AVSPType AVSP_TargetHistoryJob = new AVSPType(AVSPEncoderType.AVSP_TargetHistoryJob);
        public static AVSPType AVSP_XMLUnitWarnings = new AVSPType(AVSPEncoderType.AVSP_XMLUnitWarnings);
        public static AVSPType AVSP_LogEventArg = new AVSPType(AVSPEncoderType.AVSP_LogEventArg);
        public static AVSPType AVSP_Bin = new AVSPType(AVSPEncoderType.AVSP_Bin);    
        public static AVSPType AVSP_Logsheet = new AVSPType(AVSPEncoderType.AVSP_Logsheet);
        public static AVSPType AVSP_PlaylistTagList = new AVSPType(AVSPEncoderType.AVSP_PlaylistTagList);
        public static AVSPType AVSP_Keyword = new AVSPType(AVSPEncoderType.AVSP_Keyword);
        public static AVSPType AVSP_DateTime = new AVSPType(AVSPEncoderType.AVSP_DateTime);
        public static AVSPType AVSP_Boolean = new AVSPType(AVSPEncoderType.AVSP_Boolean);                
        public static AVSPType AVSP_GridElementType = new AVSPType(AVSPEncoderType.AVSP_GridElementType);
        public static AVSPType AVSP_eBinRulesFilter = new AVSPType(AVSPEncoderType.AVSP_eBinRulesFilter);
        public static AVSPType AVSP_String = new AVSPType(AVSPEncoderType.AVSP_String);
        public static AVSPType AVSP_Directory = new AVSPType(AVSPEncoderType.AVSP_Directory);
        /// <summary>
        /// Field name and enum name differ here as well: AVSP_AssetUpdatedList wraps
        /// AVSP_AssetUpdatedInfoList (118), which Decode turns into an AssetUpdatedInfoList.
        /// </summary>
        public static AVSPType AVSP_AssetUpdatedList = new AVSPType(AVSPEncoderType.AVSP_AssetUpdatedInfoList);
        public static AVSPType AVSP_aString = new AVSPType(AVSPEncoderType.AVSP_aString);
        public static AVSPType AVSP_XTServerConfigInfo = new AVSPType(AVSPEncoderType.AVSP_XTServerConfigInfo);
        public static AVSPType AVSP_XTServerConfigList = new AVSPType(AVSPEncoderType.AVSP_XTServerConfigList);
        public static AVSPType AVSP_Guid = new AVSPType(AVSPEncoderType.AVSP_Guid);
        public static AVSPType AVSP_aGuid = new AVSPType(AVSPEncoderType.AVSP_aGuid);
        public static AVSPType AVSP_OCRecStatus = new AVSPType(AVSPEncoderType.AVSP_OCRecStatus);

        /// <summary>
        /// Selects the Decode case for a descriptor. Every member has an explicit number, so
        /// reordering the declarations keeps their values, but changing a number changes what any
        /// stored or converted integer form of a member means. The numbers do not follow the order
        /// of the static descriptors above; for example AVSP_Clips is 112, after AVSP_Boolean.
        /// </summary>
        public enum AVSPEncoderType
        {
            AVSP_byte = 0,
            AVSP_UInt64 = 1,
            AVSP_Int32 = 2,
            AVSP_UInt32 = 3,
            AVSP_Int16 = 4,
            AVSP_UInt16 = 5,
            AVSP_CGroupList = 6,
            AVSP_achar = 7,
            AVSP_aint = 8,
            AVSP_auint = 9,
            AVSP_InfoFieldSelector = 10,
            AVSP_abyte = 11,
            AVSP_TimeStamp = 12,
            AVSP_IpNumOpDB = 13,
            AVSP_Version = 14,
            AVSP_TimeCode = 15,
            AVSP_CInfoTimeLine = 16,
            AVSP_LsmSerialNum = 17,
            AVSP_IDLSM = 18,
            AVSP_IDLSMEx = 19,
            AVSP_CMulticamStatut = 20,
            AVSP_CMulticamCapacity = 21,
            AVSP_PlayListList = 22,
            AVSP_PlayListItem = 23,
            AVSP_PlaylistElem = 24,
            AVSP_PlaylistTag = 25,
            AVSP_Playlists = 26,
            AVSP_TimelineList = 27,
            AVSP_Timeline = 28,
            AVSP_Timelines = 29,
            AVSP_TimelineTrack = 30,
            AVSP_TimelineElem = 31,
            AVSP_TimelineArg = 32,
            AVSP_TimelineConfigArg = 33,
            AVSP_TimelineInfoCopy = 34,
            AVSP_TimelineConvertPlaylist = 35,
            AVSP_TimelineInsertArg = 36,
            AVSP_TimelineInsertAirEditArg = 37,
            AVSP_TimelineDeleteArg = 38,
            AVSP_TimelineCutArg = 39,
            AVSP_TimelineExtendArg = 40,
            AVSP_TimelineMoveArg = 41,
            AVSP_TimelineSlipArg = 42,
            AVSP_TimelineSlideArg = 43,
            AVSP_TimelineReplaceArg = 44,
            AVSP_TimelineEffectArg = 45,
            AVSP_TimelineSpeedArg = 46,
            AVSP_TimelineTagArg = 47,
            AVSP_TimelineNotify = 48,
            AVSP_TimelineNotifyList = 49,
            AVSP_TimelineGCNotify = 50,
            AVSP_TimelinePullNotify = 51,
            AVSP_TimelineStatus = 52,
            AVSP_TimelineMergeArg = 53,
            AVSP_TimelineCommitArg = 54,
            AVSP_TimelineGCArg = 55,
            AVSP_TimelinePullArg = 56,
            AVSP_CInfoDB = 57,
            /// <summary>
            /// Three clip members with consecutive numbers. Decode treats them alike and tells them
            /// apart only by the descriptor's Version.
            /// </summary>
            AVSP_Clip_V1 = 58,
            AVSP_Clip_V2 = 59,
            AVSP_Clip_V3 = 60,
            AVSP_InfoPlayers = 61,
            AVSP_VtrsInfo = 62,
            AVSP_CTakeInfos = 63,
            AVSP_PlayerAudioOutputLevels = 64,
            AVSP_CInfoRecorders = 65,
            AVSP_RecorderAudioOutputLevels = 66,
            AVSP_CRecEvent = 67,
            AVSP_ConfigMulticam = 68,
            AVSP_ConfigBaseMulticam = 69,
            AVSP_InfoUser = 70,
            AVSP_ResGpiConfig = 71,
            AVSP_PortGpiConfig = 72,
            AVSP_FunctionGpiConfig = 73,
            AVSP_ConfigSerial = 74,
            AVSP_Config_AV4 = 75,
            AVSP_ConfigHardware = 76,
            AVSP_ConfigStandard = 77,
            AVSP_RecModule = 78,
            AVSP_AudioInputGain = 79,
            AVSP_PlayModule = 80,
            AVSP_AudioOutput = 81,
            AVSP_Config_HD = 82,
            AVSP_Config_SDTI = 83,
            AVSP_Autorisations = 84,
            AVSP_Monitoring = 85,
            AVSP_SetupLSM = 86,
            AVSP_SetupLSMSet = 87,
            AVSP_CInfoNet = 88,
            AVSP_CNetInfoMachine = 89,
            AVSP_CIPDirectorZalneVel = 90,
            AVSP_CIPDirectorZalneVels = 91,
            AVSP_CRemoveElems = 92,
            AVSP_CRemoveElemsLsm = 93,
            AVSP_CInfoGPIIns = 94,
            AVSP_CInfoGPIOuts = 95,
            AVSP_Cdm2AvhStatus = 96,
            AVSP_Cdm2EncoderStatus = 97,
            AVSP_Cdm2ServerStatus = 98,
            AVSP_SdtiNetworkDatas = 99,
            AVSP_MulticamInformation = 100,
            AVSP_TargetJobProgressInfos = 101,
            AVSP_TargetHistoryJob = 102,
            AVSP_aTargetHistoryJob = 103,
            AVSP_XMLUnitWarnings = 104,
            AVSP_LogEventArg = 105,
            AVSP_Bin = 106,
            AVSP_Logsheet = 107,
            AVSP_PlaylistTagList = 108,
            AVSP_Keyword = 109,
            AVSP_DateTime = 110,
            AVSP_Boolean = 111,
            AVSP_Clips = 112,
            AVSP_GridElementType = 113,
            AVSP_eBinRulesFilter = 114,
            AVSP_CClipSummaryTrsfrt = 115,
            AVSP_String = 116,
            AVSP_Directory = 117,
            AVSP_AssetUpdatedInfoList = 118,            
            AVSP_CInfosPLOSD = 119,
            AVSP_ZalneVelLoaded = 120,
            AVSP_aString = 121,
            AVSP_XTServerConfigInfo = 122,
            AVSP_XTServerConfigList = 123,
            AVSP_Guid = 124,
            AVSP_aGuid = 125,
            /// <summary>
            /// Has its own Decode case with the same code as AVSP_PlayListItem. The static
            /// AVSP_PlayListIpCLIENT descriptor does not use this member.
            /// </summary>
            AVSP_PlayListIpCLIENT = 126,
            AVSP_OCRecStatus = 127
        }

        /// <summary>Slot of the ticket in a frame: family, ticket, command ...</summary>
        public const int AVSP_Ticket = 1;

        public bool blnWriteDebug = false;
        /// <summary>
        /// Parent CAVSP that Decode asks for the field selector matching a machine, application and
        /// ticket. It is set only by the constructor.
        /// </summary>
        private CAVSP m_CAVSP_Parent = null;
        /// <summary>
        /// Log channel number passed to every CLog call in this class.
        /// </summary>
        int m_LogType = 6;

        /// <summary>
        /// The parent is stored as given. Decode calls it only when both MachineID and
        /// ApplicationID are nonzero, so a null parent still works for decodes that pass zero for
        /// either ID.
        /// </summary>
        public AVSPEncoder(CAVSP CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        // TypeData contient AVSPEncoderType et la taille
        /// <summary>
        /// Writes the frame fields in order, each in the layout Decode reads back: integers through
        /// CConvert; char[] as fixed-width text (UTF-16 when _UsedUnicode, else one byte a char);
        /// byte[] (a field selector) after a one-byte length; int[], string[] and Guid[] after an
        /// Int32 count; a list of playlist tags as its tags' bytes; string as CConvert.StringToByteArray; DateTime as its ticks; bool and enums
        /// as one byte; the data objects (TimeStamp, Version, clips, playlists ...) by their ToByte.
        /// A slot the sender leaves unwritten (null: 008's and 100's timeline preload skip one) takes no bytes; a type
        /// without a layout gives ERROR_WHILE_ENCODING and no frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Encode(bool _UsedUnicode, object[] _aObjectData, out byte[] _EncodedData)
        {
            // Bytes accumulate in a growable list and are copied out only after every value has
            // been written. A failure midway therefore leaves _EncodedData null rather than a
            // partial frame.
            System.Collections.Generic.List<byte> l_Bytes = new System.Collections.Generic.List<byte>();
            _EncodedData = null;
            try
            {
                // Values are written in array order with no separators or type tags. The receiver
                // must give Decode descriptors in the same order, since Decode learns each value's
                // kind only from its descriptor.
                foreach (object l_Data in _aObjectData)
                {
                    // A null value writes nothing, so the decoding side must not have a descriptor
                    // for it either.
                    if (l_Data == null) continue;
                    // The checks go by exact runtime type. A long, sbyte, char, float or double
                    // has no branch here and falls to the ToByte lookup below, which throws and
                    // makes the call return ERROR_WHILE_ENCODING. An enum is written as one byte,
                    // and Convert.ToByte throws for a member whose value lies outside 0 to 255,
                    // such as 300. A char[] carries no count: ISO-8859-1 writes one byte per
                    // character and UTF-16 two, so 10 characters give 10 or 20 bytes, the width
                    // Decode's AVSP_achar case computes with the same Unicode flag.
                    if (l_Data is byte) l_Bytes.Add((byte)l_Data);
                    else if (l_Data is bool) l_Bytes.Add((bool)l_Data ? (byte)1 : (byte)0);
                    else if (l_Data is Enum) l_Bytes.Add(Convert.ToByte(l_Data));
                    else if (l_Data is UInt64) l_Bytes.AddRange(CConvert.Converter.UInt64ToByteArray((UInt64)l_Data));
                    else if (l_Data is Int32) l_Bytes.AddRange(CConvert.Converter.Int32ToByteArray((Int32)l_Data));
                    else if (l_Data is UInt32) l_Bytes.AddRange(CConvert.Converter.UInt32ToByteArray((UInt32)l_Data));
                    else if (l_Data is Int16) l_Bytes.AddRange(CConvert.Converter.Int16ToByteArray((Int16)l_Data));
                    else if (l_Data is UInt16) l_Bytes.AddRange(CConvert.Converter.UInt16ToByteArray((UInt16)l_Data));
                    else if (l_Data is DateTime) l_Bytes.AddRange(CConvert.Converter.Int64ToByteArray(((DateTime)l_Data).Ticks));
                    else if (l_Data is Guid) l_Bytes.AddRange(((Guid)l_Data).ToByteArray());
                    else if (l_Data is string) l_Bytes.AddRange(CConvert.Converter.StringToByteArray((string)l_Data));
                    else if (l_Data is char[])
                        l_Bytes.AddRange((_UsedUnicode ? System.Text.Encoding.Unicode : System.Text.Encoding.GetEncoding("iso-8859-1")).GetBytes((char[])l_Data));
                    else if (l_Data is byte[])
                    {
                        // Writes one length byte and then the bytes, the shape Decode's
                        // AVSP_InfoFieldSelector case reads back. Convert.ToByte throws
                        // OverflowException for an array longer than 255, so such an array fails
                        // the whole encode instead of being cut.
                        l_Bytes.Add(Convert.ToByte(((byte[])l_Data).Length));
                        l_Bytes.AddRange((byte[])l_Data);
                    }
                    else if (l_Data is int[])
                    {
                        // Writes an Int32 count, then each element as four bytes. For example, [7,
                        // -1] becomes a count of 2 followed by 8 more bytes, 12 in all, the shape
                        // Decode's AVSP_aint case expects. An empty array writes only the count.
                        l_Bytes.AddRange(CConvert.Converter.Int32ToByteArray(((int[])l_Data).Length));
                        foreach (int l_Value in (int[])l_Data) l_Bytes.AddRange(CConvert.Converter.Int32ToByteArray(l_Value));
                    }
                    else if (l_Data is string[])
                    {
                        // Writes the count, then each string through StringToByteArray. Decode's
                        // AVSP_aString reads the same count and then calls ByteArrayToString once
                        // per element, starting each call at the offset the previous one returned.
                        // The per-string layout is therefore whatever that pair of CConvert
                        // methods agrees on.
                        l_Bytes.AddRange(CConvert.Converter.Int32ToByteArray(((string[])l_Data).Length));
                        foreach (string l_Value in (string[])l_Data) l_Bytes.AddRange(CConvert.Converter.StringToByteArray(l_Value));
                    }
                    else if (l_Data is Guid[])
                    {
                        // Writes the count, then 16 bytes per Guid from ToByteArray. Decode's
                        // AVSP_aGuid rebuilds each Guid with new Guid(byte[]), which takes the
                        // same byte order, so the values come back unchanged.
                        l_Bytes.AddRange(CConvert.Converter.Int32ToByteArray(((Guid[])l_Data).Length));
                        foreach (Guid l_Value in (Guid[])l_Data) l_Bytes.AddRange(l_Value.ToByteArray());
                    }
                    else if (l_Data is System.Collections.Generic.List<IpdDataObject.PlaylistTag>)
                    {
                        // a tag list goes last in its frame, its tags one after another (PlaylistTagList.FromByte)
                        foreach (IpdDataObject.PlaylistTag l_Tag in (System.Collections.Generic.List<IpdDataObject.PlaylistTag>)l_Data) l_Bytes.AddRange(l_Tag.ToByte());
                    }
                    else
                    {
                        // The data objects write themselves; their FromByte reads the same bytes.
                        System.Reflection.MethodInfo l_ToByte = l_Data.GetType().GetMethod("ToByte", Type.EmptyTypes);
                        // GetMethod with Type.EmptyTypes finds only a public parameterless ToByte.
                        // A missing method, or one returning anything other than byte[], throws
                        // here. The catch below turns that into ERROR_WHILE_ENCODING, so no frame
                        // goes out with a value silently dropped.
                        if (l_ToByte == null || l_ToByte.ReturnType != typeof(byte[]))
                            throw new ArgumentException("No AVSP layout for " + l_Data.GetType().FullName);
                        // Invoke runs the object's own writer. An exception inside it arrives
                        // wrapped in TargetInvocationException and is handled by the same catch,
                        // and a null result makes AddRange throw.
                        l_Bytes.AddRange((byte[])l_ToByte.Invoke(l_Data, null));
                    }
                }
                _EncodedData = l_Bytes.ToArray();
                // OK is returned only after every value produced its bytes. An empty or all-null
                // array gives OK with a zero-length frame.
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                // The exception is logged and the caller sees only the return code. _EncodedData
                // keeps the null set at the start.
                Log.CLog.Log.AddException(m_LogType, e);
                return TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_WHILE_ENCODING;
            }
        }

        /// <summary>
        /// Reads one value per descriptor from the buffer's byte array, starting at its
        /// OffsetForDecode, and returns the values in descriptor order. The descriptors must list
        /// the frame's fields in the order and form they were written, since the bytes carry no
        /// type tags. The result has one slot per descriptor that stores a value, followed by the
        /// CInfoFieldSelectorCommandSend whenever a selector was found or read inline. If decoding
        /// fails, the output is null and the code is ERROR_WHILE_DECODING.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Decode(UInt32 MachineID, byte ApplicationID, UInt32 Ticket, bool UsedUnicode, CIpRemoteCom.CDataBufferIn _DataBufferIn, out object[] _aDecodeObjectData, params AVSPType[] TypeData)
        {
            // Field selector for data objects whose reading depends on one. It comes from the
            // parent lookup or from an inline AVSP_InfoFieldSelector descriptor, and a later
            // inline one replaces whatever was there before.
            CInfoFieldSelectorCommandSend aInfoFieldSelectorCommandSend = null;
            // Stays OK unless the selector lookup fails or an exception escapes a case. Its value
            // before the loop decides whether the loop runs at all.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ecRetVal = TorvoLinReturnCode.General.Default.OK;
            object[] aDecodeObjectData = null;
            // ipt is the byte cursor and itd the next result slot. Each case reads its bytes at
            // ipt and leaves ipt just past them, so a case that reads too few or too many bytes
            // shifts every later field.
            int ipt = (int)_DataBufferIn.OffsetForDecode;
            int itd = 0;
            // Set only when the selector came inline from the frame. The IPDirectorZalneVels case
            // orders the selector bytes differently for the two sources.
            bool blnInfoFieldSelector = false;
            // Indexes the buffer's whole byte array directly; this frame's fields begin at
            // OffsetForDecode, not at index 0.
            byte[] _buffer = _DataBufferIn.ByteData;
            int iRet;
            string decodedText = "";

            // When both IDs are nonzero, the selector is looked up in the parent by machine,
            // application and ticket. The lookup runs before the try, so an exception thrown by it
            // reaches the caller instead of becoming a return code.
            if ((MachineID != 0) && (ApplicationID != 0))
            {
                aInfoFieldSelectorCommandSend = m_CAVSP_Parent.FindfieldSelectorCommandSend(MachineID, ApplicationID, Ticket);
                // With no match, the whole decode fails before any byte is read: the result is
                // ERROR_WHILE_DECODING and a null array.
                if (aInfoFieldSelectorCommandSend == null)
                {
                    Log.CLog.Log.AddError(m_LogType, "Error to Decode : could not find Field Selector");
                    ecRetVal = TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_WHILE_DECODING;
                }
                else
                {
                    // Adds one extra slot for the selector appended after the loop.
                    aDecodeObjectData = new object[TypeData.Length + 1];
                }
            }
            else
            {
                // No extra slot here. When a selector comes inline, its AVSP_InfoFieldSelector
                // descriptor fills no slot, which leaves exactly one free for the selector
                // appended at the end. For example, descriptors [InfoFieldSelector, byte,
                // InfoPlayers] give a 3-slot array holding the byte, the InfoPlayers and the
                // selector.
                aDecodeObjectData = new object[TypeData.Length];
            }

            if (ecRetVal == TorvoLinReturnCode.General.Default.OK)
            {
                try
                {
                    // Descriptors are taken in array order, and the switch picks the reading rule
                    // from TypeData alone. A descriptor whose case needs the selector, or the
                    // value in an earlier slot, must come after the descriptor that provides it.
                    foreach (AVSPType avspTypeData in TypeData)
                    {
                        switch (avspTypeData.TypeData)
                        {
                            case AVSPEncoderType.AVSP_auint:
                                {
                                    break;
                                }
                            case AVSPEncoderType.AVSP_byte:
                                // Stores one raw byte, boxed as byte. Later cases that unbox the
                                // previous slot with a (byte) cast depend on this exact boxed
                                // type.
                                aDecodeObjectData[itd] = (object)_buffer[ipt];
                                ipt++;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_UInt64:
                                // Reads eight bytes decoded by the same CConvert.Converter that
                                // Encode writes with; the byte order itself is set by CConvert,
                                // not here.
                                aDecodeObjectData[itd] = RenlaNix.CConvert.Converter.ByteArrayToUInt64(new byte[] 
                                        { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3], _buffer[ipt + 4], _buffer[ipt + 5], _buffer[ipt + 6], _buffer[ipt + 7] });

                                ipt += 8;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Int32:
                                // Reads four bytes decoded into an Int32. The ConfigStandard case
                                // later unboxes a slot of this exact type with an (Int32) cast.
                                aDecodeObjectData[itd] = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] 
                                        { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });

                                ipt += 4;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_UInt32:
                                aDecodeObjectData[itd] = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] 
                                        { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });

                                ipt += 4;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Int16:
                                // Reads two bytes decoded into an Int16. The Autorisations case
                                // unboxes a previous slot of this exact type to build its two-byte
                                // selector.
                                aDecodeObjectData[itd] = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] 
                                        { _buffer[ipt], _buffer[ipt + 1] });

                                ipt += 2;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_UInt16:
                                aDecodeObjectData[itd] = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] 
                                        { _buffer[ipt], _buffer[ipt + 1] });

                                ipt += 2;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_CGroupList:
                                {
                                    // GroupList reads itself from ipt and returns the offset just
                                    // after its bytes. Most object cases below use this
                                    // FromByte(offset, buffer) form, which leaves the length of
                                    // each object to the object itself.
                                    aDecodeObjectData[itd] = new IpdDataObject.GroupList();
                                    ipt = ((IpdDataObject.GroupList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_achar:
                                // A Length of -1 means the character count was sent just before,
                                // as the previous decoded value, which Convert.ToInt32 turns into
                                // a count. The AVSPType object can be shared and static, so the
                                // count is kept for this decode only and the descriptor stays -1.
                                iRet = avspTypeData.Length;
                                // For example, if the previous slot holds byte 12 and UsedUnicode
                                // is true, 24 bytes are read; with the flag false, 12 are read. If
                                // achar is the first descriptor, itd - 1 is -1 and the indexing
                                // throws, which the outer catch turns into ERROR_WHILE_DECODING.
                                if (iRet == -1)
                                {
                                    // Convert.ToInt32 accepts any numeric previous value (byte,
                                    // Int16, UInt32 and so on), not only an Int32. A value too
                                    // large for Int32 throws.
                                    iRet = Convert.ToInt32(aDecodeObjectData[itd - 1]);
                                }
                                if (UsedUnicode)
                                {
                                    // UTF-16 spends two bytes per character, matching Encode's
                                    // char[] branch when both sides use the same Unicode flag.
                                    iRet = iRet * 2;
                                }
                                
                                // Rejects a negative width, or one longer than what is left of the
                                // buffer, before the allocation and Array.Copy run. The failure is
                                // then an InvalidDataException that names the count.
                                CheckCount(iRet, 1, _buffer, ipt);
                                byte[] d_temptToDecode = new byte[iRet];
                                System.Array.Copy(_buffer, ipt, d_temptToDecode, 0, iRet);

                                decodedText = "";
                                // CConvert picks the text encoding from UsedUnicode, the same flag
                                // that set the byte width above.
                                decodedText = CConvert.Converter.ByteArrayToString(UsedUnicode, d_temptToDecode);

                                // The field has a fixed width, so the text is cut at the first
                                // NUL. A NUL at index 0 (an empty field) leaves an empty string.
                                if (iRet > 0)
                                {
                                    int i = decodedText.IndexOf('\0');
                                    if (i >= 0)
                                    {
                                        decodedText = decodedText.Substring(0, i);
                                    }
                                }

                                aDecodeObjectData[itd] = decodedText;
                                // Consumes the full field width even when the text stopped at an
                                // earlier NUL, so padding bytes never leak into the next field.
                                ipt += iRet;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_String:
                                // Reads the four-byte length with post-increments, so ipt already
                                // points at the text when CheckCount and Array.Copy run. The
                                // length counts bytes, not characters.
                                iRet = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _buffer[ipt++], _buffer[ipt++], _buffer[ipt++], _buffer[ipt++] });
                                CheckCount(iRet, 1, _buffer, ipt);
                                byte[] dToDecode = new byte[iRet];
                                System.Array.Copy(_buffer, ipt, dToDecode, 0, iRet);

                                decodedText = "";
                                // Always decoded with the Unicode flag set, whatever UsedUnicode
                                // says for this frame.
                                decodedText = RenlaNix.CConvert.Converter.ByteArrayToString(true, dToDecode);

                                if (iRet > 0)
                                {
                                    int i = decodedText.IndexOf('\0');
                                    // Only a NUL after the first character cuts the text. A string
                                    // whose first character is NUL keeps its full decoded text,
                                    // NUL included.
                                    if (i > 0)
                                    {
                                        decodedText = decodedText.Substring(0, i);
                                    }
                                }

                                aDecodeObjectData[itd] = decodedText;
                                // Skips the whole byte count given by the prefix. For example, a
                                // prefix of 10 moves ipt 10 bytes past the prefix, 14 bytes from
                                // where the case started.
                                ipt += iRet;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_aint:
                                {
                                    iRet = (int)RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });
                                    ipt += 4;

                                    // CheckCount uses four bytes per element and measures against
                                    // what follows the count. With 40 bytes left, counts 0 to 10
                                    // pass and 11 throws.
                                    CheckCount(iRet, 4, _buffer, ipt);
                                    int[] al_aint = new int[iRet];

                                    if (iRet > 0)
                                    {
                                        for (int iNbr = 0; iNbr < iRet; iNbr++)
                                        {
                                            al_aint[iNbr] = 0;
                                            al_aint[iNbr] = (int)RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });
                                            ipt += 4;
                                        }
                                    }
                                    aDecodeObjectData[itd] = (object)al_aint;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_InfoFieldSelector:

                                //pb de decode dans le cas des log. Cad que ici on veut juste récupérer l'info fieldSelector pour pouvoir decoder les parties
                                //suivantes du message, mais on ne veut pas le mettre dans objectDecompressedDatas car cela engendre un décalage .

                                //donc soit on trie dans le processAVSPReceive de l'AVSP, soit comme ici dans le decode pour ne pas mettre l'objetDecompressData.   
                                //donc la TCPCOM est toujours envoyé le InfoFieldSelector jusqu'à l'AVSP pour decoder le fieldselector mais il est supprimé du reste.
                                {
                                    // Reads one length byte and then that many selector bytes, the
                                    // shape of Encode's byte[] branch. The bytes go into a new
                                    // CInfoFieldSelectorCommandSend whose other arguments are zero
                                    // or empty, and it replaces any selector found by the lookup
                                    // for the rest of this decode. A length byte larger than the
                                    // bytes left makes Array.Copy throw, ending the decode with
                                    // ERROR_WHILE_DECODING.
                                    iRet = (int)_buffer[ipt];
                                    byte[] atFS_Temp = new byte[iRet];
                                    System.Array.Copy(_buffer, ipt + 1, atFS_Temp, 0, iRet);

                                    aInfoFieldSelectorCommandSend = new CInfoFieldSelectorCommandSend(0, atFS_Temp, 0, 0, 0, new object[0]);
                                    // Skips the length byte and the selector. itd does not move,
                                    // so this descriptor fills no result slot.
                                    ipt = ipt + 1 + iRet;
                                    blnInfoFieldSelector = true;
                                    break;                                    
                                }

                            case AVSPEncoderType.AVSP_abyte:
                                // Reads exactly the descriptor's Length bytes with no count before
                                // them, so the width must come from the descriptor. A Length of -1
                                // makes the array allocation throw, which fails the decode.
                                aDecodeObjectData[itd] = new byte[avspTypeData.Length];
                                System.Array.Copy(_buffer, ipt, ((byte[])aDecodeObjectData[itd]), 0, avspTypeData.Length);
                                ipt += avspTypeData.Length;
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimeStamp:
                                {
                                    // Uses a fixed three-byte layout. This FromByte takes only the
                                    // bytes and returns no offset, so the case moves ipt itself.
                                    // Version, LsmSerialNum, IDLSM, IDLSMEx and MulticamStatut
                                    // follow the same pattern with 3, 2, 2, 4 and 1 bytes.
                                    aDecodeObjectData[itd] = new IpdDataObject.TimeStamp();
                                    ((IpdDataObject.TimeStamp)aDecodeObjectData[itd]).FromByte(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2] });
                                    ipt += 3;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_IpNumOpDB:
                                aDecodeObjectData[itd] = new IpdDataObject.IpNumOpDB();
                                ipt = ((IpdDataObject.IpNumOpDB)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Version:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Version();
                                    ((IpdDataObject.Version)aDecodeObjectData[itd]).FromByte(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2] });
                                    ipt += 3;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_TimeCode:
                                {
                                    // A failure here is logged and decoding goes on. ipt and itd
                                    // stay where they were, so the next descriptor reads from the
                                    // same offset and overwrites the TimeCode left in this slot.
                                    // Bin, Directory and Logsheet handle errors the same way;
                                    // every other case lets the exception reach the outer catch.
                                    try
                                    {
                                        aDecodeObjectData[itd] = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                        ipt = ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                        itd = (byte)(itd + 1);
                                    }
                                    catch (Exception e)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, e);
                                    }
                                    break;
                                }
                            case AVSPEncoderType.AVSP_CInfoTimeLine:
                                aDecodeObjectData[itd] = new IpdDataObject.InfoTimeLine();
                                ipt = ((IpdDataObject.InfoTimeLine)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_LsmSerialNum:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.LsmSerialNum();
                                    ((IpdDataObject.LsmSerialNum)aDecodeObjectData[itd]).FromByte(new byte[] { _buffer[ipt], _buffer[ipt + 1] });
                                    ipt += 2;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_IDLSM:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.IDLSM();
                                    ((IpdDataObject.IDLSM)aDecodeObjectData[itd]).FromByte(new byte[] { _buffer[ipt], _buffer[ipt + 1] });
                                    ipt += 2;
                                    itd = (byte)(itd + 1);
                                    break;
                                }

                            case AVSPEncoderType.AVSP_IDLSMEx:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.IDLSMEx();
                                    ((IpdDataObject.IDLSMEx)aDecodeObjectData[itd]).FromByte(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });
                                    ipt += 4;
                                    itd = (byte)(itd + 1);
                                    break;
                                }

                            case AVSPEncoderType.AVSP_CMulticamStatut:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.MulticamStatut();
                                    ((IpdDataObject.MulticamStatut)aDecodeObjectData[itd]).FromByte(new byte[] { _buffer[ipt] });
                                    ipt++;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_CMulticamCapacity:
                                // Needs a selector: the MulticamCapacity is given the selector's
                                // FieldSelector before FromByte, so what it reads can depend on
                                // it. With no selector from the lookup or an inline descriptor,
                                // the dereference throws and the decode fails.
                                aDecodeObjectData[itd] = new IpdDataObject.MulticamCapacity();

                                ((MulticamCapacity)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;

                                ipt = ((IpdDataObject.MulticamCapacity)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;                            
                            case AVSPEncoderType.AVSP_PlayListList:
                                aDecodeObjectData[itd] = new IpdDataObject.PlaylistList();
                                ipt = ((IpdDataObject.PlaylistList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_PlayListItem:
                                // The descriptor's Version becomes the item's CodageStyle before
                                // FromByte, so it is in place when the item reads its bytes. The
                                // Playlist, Timeline, clip and PlaylistTagList cases below repeat
                                // this pattern.
                                aDecodeObjectData[itd] = new IpdDataObject.PlaylistItem();
                                ((IpdDataObject.PlaylistItem)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.PlaylistItem)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_PlayListIpCLIENT:
                                // Runs the same code as the AVSP_PlayListItem case, including
                                // taking CodageStyle from the descriptor's Version.
                                aDecodeObjectData[itd] = new IpdDataObject.PlaylistItem();
                                ((IpdDataObject.PlaylistItem)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.PlaylistItem)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_PlaylistElem:
                                aDecodeObjectData[itd] = new IpdDataObject.PlaylistElem();
                                ((IpdDataObject.PlaylistElem)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.PlaylistElem)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_PlaylistTag:
                                aDecodeObjectData[itd] = new IpdDataObject.PlaylistTag();
                                ((IpdDataObject.PlaylistTag)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.PlaylistTag)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Playlists:
                                aDecodeObjectData[itd] = new IpdDataObject.Playlists();
                                ((IpdDataObject.Playlists)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Playlists)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineList:
                                // TimelineList, like PlaylistList above, gets no CodageStyle from
                                // the descriptor before it reads.
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineList();
                                ipt = ((IpdDataObject.TimelineList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Timeline:
                                aDecodeObjectData[itd] = new IpdDataObject.Timeline();
                                ((IpdDataObject.Timeline)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Timeline)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Timelines:
                                aDecodeObjectData[itd] = new IpdDataObject.Timelines();
                                ((IpdDataObject.Timelines)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Timelines)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineElem:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineElem();
                                ((IpdDataObject.TimelineElem)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineElem)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineArg();
                                ((IpdDataObject.TimelineArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineConfigArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineConfigArg();
                                ((IpdDataObject.TimelineConfigArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineConfigArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineInfoCopy:
                                // AVSP_TimelineInfoCopy passes Version 1 here and
                                // AVSP_TimelineInfoCopyIpClient passes Version 2.
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineInfoCopy();
                                ((IpdDataObject.TimelineInfoCopy)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineInfoCopy)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineConvertPlaylist:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelineConvertPlaylistArg();
                                ((IpdDataObject.Classes.TimelineConvertPlaylistArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelineConvertPlaylistArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineInsertArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineInsertArg();
                                ((IpdDataObject.TimelineInsertArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineInsertArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineInsertAirEditArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineInsertAirEditArg();
                                ((IpdDataObject.TimelineInsertAirEditArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineInsertAirEditArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineDeleteArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineDeleteArg();
                                ((IpdDataObject.TimelineDeleteArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineDeleteArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineCutArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineCutArg();
                                ((IpdDataObject.TimelineCutArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineCutArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineExtendArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineExtendArg();
                                ((IpdDataObject.TimelineExtendArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineExtendArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break; 
                            case AVSPEncoderType.AVSP_TimelineMoveArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineMoveArg();
                                ((IpdDataObject.TimelineMoveArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineMoveArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;                            
                            case AVSPEncoderType.AVSP_TimelineSlipArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineSlipArg();
                                ((IpdDataObject.TimelineSlipArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineSlipArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineSlideArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineSlideArg();
                                ((IpdDataObject.TimelineSlideArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineSlideArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;                                                            
                            case AVSPEncoderType.AVSP_TimelineReplaceArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineReplaceArg();
                                ((IpdDataObject.TimelineReplaceArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineReplaceArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineEffectArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineEffectArg();
                                ((IpdDataObject.TimelineEffectArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineEffectArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;                            
                            case AVSPEncoderType.AVSP_TimelineSpeedArg:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelineSpeedArg();
                                ((IpdDataObject.Classes.TimelineSpeedArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelineSpeedArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineTagArg:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineTagArg();
                                ((IpdDataObject.TimelineTagArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineTagArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineNotify:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineNotify();
                                ((IpdDataObject.TimelineNotify)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineNotify)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineNotifyList:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineNotifyList();
                                ((IpdDataObject.TimelineNotifyList)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineNotifyList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineGCNotify:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelineGCNotify();
                                ((IpdDataObject.Classes.TimelineGCNotify)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelineGCNotify)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelinePullNotify:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelinePullNotify();
                                ((IpdDataObject.Classes.TimelinePullNotify)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelinePullNotify)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;                            
                            case AVSPEncoderType.AVSP_TimelineMergeArg:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelineMergeArg();
                                ((IpdDataObject.Classes.TimelineMergeArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelineMergeArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineCommitArg:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelineCommitArg();
                                ((IpdDataObject.Classes.TimelineCommitArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelineCommitArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;                            
                            case AVSPEncoderType.AVSP_TimelineGCArg:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelineGrowingClipArg();
                                ((IpdDataObject.Classes.TimelineGrowingClipArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelineGrowingClipArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelinePullArg:
                                aDecodeObjectData[itd] = new IpdDataObject.Classes.TimelinePullArg();
                                ((IpdDataObject.Classes.TimelinePullArg)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Classes.TimelinePullArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_TimelineStatus:
                                aDecodeObjectData[itd] = new IpdDataObject.TimelineStatus();
                                ((IpdDataObject.TimelineStatus)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.TimelineStatus)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_CInfoDB:
                                // Copies only the first selector byte into the InfoDB's own
                                // FieldSelector array, which must already hold at least one byte.
                                // The InfoGPIIns, InfoGPIOuts and SetupLSM cases do the same, and
                                // all of them need a selector to be present.
                                aDecodeObjectData[itd] = new IpdDataObject.InfoDB();

                                ((InfoDB)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                
                                ipt = ((IpdDataObject.InfoDB)aDecodeObjectData[itd]).FromByte(ipt, _buffer);                                
                                
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Clip_V1:
                            case AVSPEncoderType.AVSP_Clip_V2:
                            case AVSPEncoderType.AVSP_Clip_V3:
                                // All three clip versions build the same Clip; only the
                                // CodageStyle from the descriptor tells them apart.
                                aDecodeObjectData[itd] = new IpdDataObject.Clip();
                                ((IpdDataObject.Clip)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                ipt = ((IpdDataObject.Clip)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Clips:
                                aDecodeObjectData[itd] = new IpdDataObject.Clips();
                                ipt = ((IpdDataObject.Clips)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);                                
                                break;
                            case AVSPEncoderType.AVSP_InfoPlayers:
                                // InfoPlayers, PlayerAudioOutputLevels, InfoRecorders,
                                // RecorderAudioOutputLevels, ConfigMulticam and Config_AV4 are
                                // given the whole FieldSelector. The InfoDB-style cases take only
                                // its first byte.
                                aDecodeObjectData[itd] = new IpdDataObject.InfoPlayers();

                                ((InfoPlayers)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;
                                
                                ipt = ((IpdDataObject.InfoPlayers)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_VtrsInfo:
                                aDecodeObjectData[itd] = new IpdDataObject.VtrInfos();
                                ipt = ((IpdDataObject.VtrInfos)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_CTakeInfos:
                                {
                                    // The selector comes from the frame itself: the previous
                                    // slot's value, through Convert.ToByte, becomes the first
                                    // selector byte. The descriptor just before must therefore
                                    // decode that value, which may be any numeric type from 0 to
                                    // 255.
                                    aDecodeObjectData[itd] = new IpdDataObject.TakeInfos();
                                    ((IpdDataObject.TakeInfos)aDecodeObjectData[itd]).FieldSelector[0] = Convert.ToByte(aDecodeObjectData[itd - 1]);                                    
                                    ipt = ((IpdDataObject.TakeInfos)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_PlayerAudioOutputLevels:
                                {                                
                                    aDecodeObjectData[itd] = new PlayerAudioOutputLevels();

                                    ((PlayerAudioOutputLevels)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;
                                    
                                    ipt = ((IpdDataObject.PlayerAudioOutputLevels)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_CInfoRecorders:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.InfoRecorders();

                                    ((InfoRecorders)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;
                                    
                                    ipt = ((IpdDataObject.InfoRecorders)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                }
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_RecorderAudioOutputLevels:
                                {                                    
                                    aDecodeObjectData[itd] = new IpdDataObject.RecorderAudioOutputLevels();

                                    ((RecorderAudioOutputLevels)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;
                                    
                                    ipt = ((IpdDataObject.RecorderAudioOutputLevels)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                }
                                break;
                            case AVSPEncoderType.AVSP_CRecEvent:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.RecEvent();                                    
                                    ipt = ((IpdDataObject.RecEvent)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                }
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_ConfigMulticam:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.ConfigMulticam();

                                    ((ConfigMulticam)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;
                                    
                                    ipt = ((IpdDataObject.ConfigMulticam)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                }
                                itd = (byte)(itd + 1);
                                break;                                
                            case AVSPEncoderType.AVSP_ConfigBaseMulticam:
                                {
                                    // The previous slot is unboxed with a (byte) cast, which works
                                    // only when it holds a boxed byte, as an AVSP_byte descriptor
                                    // gives; an Int32 there throws InvalidCastException. The GPI,
                                    // serial, hardware, module, audio, HD, SDTI and monitoring
                                    // cases below read their first selector byte the same way.
                                    aDecodeObjectData[itd] = new IpdDataObject.ConfigBaseMulticam();
                                    ((IpdDataObject.ConfigBaseMulticam)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.ConfigBaseMulticam)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                }
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_InfoUser:
                                {
                                    // Takes its selector byte from two slots back, not one, so
                                    // exactly one other result sits between that byte and this
                                    // object. The slot two back must also hold a boxed byte.
                                    aDecodeObjectData[itd] = new IpdDataObject.InfoUser();
                                    ((IpdDataObject.InfoUser)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd-2];
                                    ipt = ((IpdDataObject.InfoUser)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                }
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_ResGpiConfig:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.ResGpiConfig();
                                    ((IpdDataObject.ResGpiConfig)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.ResGpiConfig)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_PortGpiConfig:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.PortGpiConfig();
                                    ((IpdDataObject.PortGpiConfig)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.PortGpiConfig)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_FunctionGpiConfig:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.FunctionGpiConfig();
                                    ((IpdDataObject.FunctionGpiConfig)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.FunctionGpiConfig)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                   
                                }
                                break;
                            case AVSPEncoderType.AVSP_ConfigSerial:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.ConfigSerial();
                                    ((IpdDataObject.ConfigSerial)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.ConfigSerial)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_Config_AV4:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Config_AV4();

                                    ((Config_AV4)aDecodeObjectData[itd]).FieldSelector = aInfoFieldSelectorCommandSend.FieldSelector;

                                    ipt = ((IpdDataObject.Config_AV4)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;

                            case AVSPEncoderType.AVSP_XTServerConfigInfo:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.XtServerConfigInfo();
                                    ipt = ((IpdDataObject.XtServerConfigInfo)aDecodeObjectData[itd]).FromByte(ipt, _buffer);

                                    itd = (byte)(itd + 1);
                                }
                                break;

                            case AVSPEncoderType.AVSP_XTServerConfigList:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.XtServerConfigList();
                                    ipt = ((IpdDataObject.XtServerConfigList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);

                                    itd = (byte)(itd + 1);
                                }
                                break;

                            case AVSPEncoderType.AVSP_CClipSummaryTrsfrt:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.CClipSummaryTrsfrt();
                                    ipt = ((IpdDataObject.CClipSummaryTrsfrt)aDecodeObjectData[itd]).FromByte(ipt, _buffer);

                                    itd = (byte)(itd + 1);                                    
                                }
                                break;                   
                            case AVSPEncoderType.AVSP_ConfigHardware:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.ConfigHardware();
                                    ((IpdDataObject.ConfigHardware)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.ConfigHardware)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;

                            case AVSPEncoderType.AVSP_ConfigStandard:
                                {
                                    // The previous slot must hold a boxed Int32. Its four bytes,
                                    // in CConvert's order, become a four-byte selector, for
                                    // example from an AVSP_Int32 descriptor placed just before
                                    // AVSP_ConfigStandard.
                                    aDecodeObjectData[itd] = new IpdDataObject.ConfigStandard();
                                    ((IpdDataObject.ConfigStandard)aDecodeObjectData[itd]).FieldSelector = CConvert.Converter.Int32ToByteArray((Int32)aDecodeObjectData[itd - 1]);                                    
                                    ipt = ((IpdDataObject.ConfigStandard)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_RecModule:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.RecModule();
                                    ((IpdDataObject.RecModule)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.RecModule)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_AudioInputGain:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.AudioInputGain();
                                    ((IpdDataObject.AudioInputGain)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.AudioInputGain)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_PlayModule:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.PlayModule();
                                    ((IpdDataObject.PlayModule)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.PlayModule)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_AudioOutput:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.AudioOutput();
                                    ((IpdDataObject.AudioOutput)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.AudioOutput)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;                                                
                            case AVSPEncoderType.AVSP_Config_HD:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Config_HD();
                                    ((IpdDataObject.Config_HD)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.Config_HD)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_Config_SDTI:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Config_SDTI();
                                    ((IpdDataObject.Config_SDTI)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.Config_SDTI)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                   
                                }
                                break;                          
                            case AVSPEncoderType.AVSP_Autorisations:
                                {
                                    // Works like ConfigStandard, but the previous slot must hold a
                                    // boxed Int16, which becomes a two-byte selector.
                                    aDecodeObjectData[itd] = new IpdDataObject.Autorisations();
                                    ((IpdDataObject.Autorisations)aDecodeObjectData[itd]).FieldSelector = CConvert.Converter.Int16ToByteArray((Int16)aDecodeObjectData[itd - 1]);
                                    ipt = ((IpdDataObject.Autorisations)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_Monitoring:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Monitoring();
                                    ((IpdDataObject.Monitoring)aDecodeObjectData[itd]).FieldSelector[0] = (byte)aDecodeObjectData[itd - 1];
                                    ipt = ((IpdDataObject.Monitoring)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                }
                                break;
                            case AVSPEncoderType.AVSP_SetupLSM:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.SetupLSM();
                                    ((IpdDataObject.SetupLSM)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                    ipt = ((IpdDataObject.SetupLSM)aDecodeObjectData[itd]).FromByte(ipt, _buffer);                                    
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_SetupLSMSet:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.SetupLSMSet();
                                    ipt = ((IpdDataObject.SetupLSMSet)aDecodeObjectData[itd]).FromByte(ipt, _buffer);                                    
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_CInfoNet:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.InfoNet();
                                    // This is the only selector-using case that tolerates a
                                    // missing selector. Without one, InfoNet keeps whatever
                                    // FieldSelector its constructor set.
                                    if (aInfoFieldSelectorCommandSend != null)
                                    {
                                        ((IpdDataObject.InfoNet)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                    }
                                    ipt = ((IpdDataObject.InfoNet)aDecodeObjectData[itd]).FromByte(ipt, _buffer);                                    
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_CNetInfoMachine:
                                {                                    
                                    aDecodeObjectData[itd] = new IpdDataObject.NetInfoMachine();
                                    ipt = ((IpdDataObject.NetInfoMachine)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }

                            case AVSPEncoderType.AVSP_CIPDirectorZalneVels:
                                {
                                    //On renvoi un objet issu des deux Field Selector sous une forme complexe 

                                    aDecodeObjectData[itd] = new IpdDataObject.IPDirectorZalneVels();

                                    // Builds a six-byte selector from the command's selector.
                                    // Bytes 0 and 1 are copied in order when the selector came
                                    // inline and swapped when it came from the parent lookup, and
                                    // bytes 2 to 5 are always reversed. For example, a looked-up
                                    // [a,b,c,d,e,f] gives [b,a,f,e,d,c], and the same bytes inline
                                    // give [a,b,f,e,d,c]. A selector shorter than six bytes throws
                                    // and fails the decode.
                                    if (blnInfoFieldSelector)
                                    {
                                        ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                        ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[1] = aInfoFieldSelectorCommandSend.FieldSelector[1];                                        
                                    }
                                    else
                                    {
                                        ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[1];
                                        ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[1] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                    }
                                    ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[2] = aInfoFieldSelectorCommandSend.FieldSelector[5];
                                    ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[3] = aInfoFieldSelectorCommandSend.FieldSelector[4];
                                    ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[4] = aInfoFieldSelectorCommandSend.FieldSelector[3];
                                    ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FieldSelector[5] = aInfoFieldSelectorCommandSend.FieldSelector[2];
                                    
                                    ipt = ((IpdDataObject.IPDirectorZalneVels)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }

                            case AVSPEncoderType.AVSP_CRemoveElems:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.RemoveElems();
                                    ipt = ((IpdDataObject.RemoveElems)aDecodeObjectData[itd]).FromByte(ipt, _buffer);                                    
                                    itd = (byte)(itd + 1);
                                }
                                break;
                            case AVSPEncoderType.AVSP_CRemoveElemsLsm:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.RemoveElemsLsm();
                                    ipt = ((IpdDataObject.RemoveElemsLsm)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                }
                                break;
                            case AVSPEncoderType.AVSP_CInfoGPIIns:
                                aDecodeObjectData[itd] = new IpdDataObject.InfoGPIIns();
                                ((IpdDataObject.InfoGPIIns)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                ipt = ((IpdDataObject.InfoGPIIns)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_CInfoGPIOuts:
                                aDecodeObjectData[itd] = new IpdDataObject.InfoGPIOuts();
                                ((IpdDataObject.InfoGPIOuts)aDecodeObjectData[itd]).FieldSelector[0] = aInfoFieldSelectorCommandSend.FieldSelector[0];
                                ipt = ((IpdDataObject.InfoGPIOuts)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_ZalneVelLoaded:
                                aDecodeObjectData[itd] = new IpdDataObject.InfoLoadedChannels();
                                ipt = ((IpdDataObject.InfoLoadedChannels)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                break;

                            case AVSPEncoderType.AVSP_CInfosPLOSD:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.PLOSDConfig();
                                    ipt = ((IpdDataObject.PLOSDConfig)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);                                    
                                }
                                break;
                            case AVSPEncoderType.AVSP_Cdm2AvhStatus:
                                aDecodeObjectData[itd] = new IpdDataObject.Cdm2AvhStatus();
                                ipt = ((IpdDataObject.Cdm2AvhStatus)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Cdm2EncoderStatus:
                                aDecodeObjectData[itd] = new IpdDataObject.Cdm2EncoderStatus();
                                ipt = ((IpdDataObject.Cdm2EncoderStatus)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_Cdm2ServerStatus:
                                aDecodeObjectData[itd] = new IpdDataObject.Cdm2ServerStatus();
                                ipt = ((IpdDataObject.Cdm2ServerStatus)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_SdtiNetworkDatas:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.SdtiNetworkDatas();
                                    ipt = ((IpdDataObject.SdtiNetworkDatas)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                }
                                break;
                            case AVSPEncoderType.AVSP_MulticamInformation:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.MulticamInformation();
                                    ipt = ((IpdDataObject.MulticamInformation)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_TargetJobProgressInfos:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.TargetJobProgressInfos();
                                    ipt = ((IpdDataObject.TargetJobProgressInfos)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_aTargetHistoryJob:
                                {
                                    // Reads through a TargetHistoryJobs wrapper but stores only
                                    // its TargetHistoryJobList, so the caller gets the list rather
                                    // than the wrapper. AVSP_TargetHistoryJob below stores the
                                    // object itself.
                                    IpdDataObject.TargetHistoryJobs thj = new IpdDataObject.TargetHistoryJobs();
                                    ipt = thj.FromByte(ipt, _buffer);
                                    aDecodeObjectData[itd] = thj.TargetHistoryJobList;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_TargetHistoryJob:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.TargetHistoryJob();
                                    ipt = ((IpdDataObject.TargetHistoryJob)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_XMLUnitWarnings:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.XMLUnitWarnings();
                                    ipt = ((IpdDataObject.XMLUnitWarnings)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_LogEventArg:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Classes.LogEventArg();
                                    ipt = ((IpdDataObject.Classes.LogEventArg)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_Bin:
                                {
                                    try
                                    {
                                        aDecodeObjectData[itd] = new IpdDataObject.Bin();
                                        ipt = ((IpdDataObject.Bin)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                        itd = (byte)(itd + 1);
                                    }
                                    catch (Exception e)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, e);
                                    }
                                    break;
                                }
                            case AVSPEncoderType.AVSP_Directory:
                                {
                                    try
                                    {
                                        aDecodeObjectData[itd] = new IpdDataObject.Directory();
                                        ipt = ((IpdDataObject.Directory)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                        itd = (byte)(itd + 1);
                                    }
                                    catch (Exception e)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, e);
                                    }
                                    break;
                                }
                            case AVSPEncoderType.AVSP_Logsheet:
                                {
                                    try
                                    {
                                        aDecodeObjectData[itd] = new IpdDataObject.Logsheet();
                                        ipt = ((IpdDataObject.Logsheet)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                        itd = (byte)(itd + 1);
                                    }
                                    catch (Exception e)
                                    {
                                        Log.CLog.Log.AddException(m_LogType,e);
                                    }
                                    break;
                                }
                            case AVSPEncoderType.AVSP_PlaylistTagList:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.PlaylistTagList();                                    
                                    ((IpdDataObject.PlaylistTagList)aDecodeObjectData[itd]).CodageStyle = (CodageStyle)(avspTypeData.Version);
                                    ipt = ((IpdDataObject.PlaylistTagList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_Keyword:
                                aDecodeObjectData[itd] = new IpdDataObject.Keyword();
                                ipt = ((IpdDataObject.Keyword)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                itd = (byte)(itd + 1);
                                break;
                            case AVSPEncoderType.AVSP_DateTime:
                                {
                                    // Reads eight bytes as an Int64 tick count, the inverse of
                                    // Encode's DateTime branch. The rebuilt DateTime has Kind
                                    // Unspecified whatever Kind the sender had, since ticks do not
                                    // carry it. A tick count outside DateTime's range throws and
                                    // fails the decode.
                                    Int64 myI64DateTime = RenlaNix.CConvert.Converter.ByteArrayToInt64(new byte[] {_buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3], 
                                                                                                                        _buffer[ipt + 4], _buffer[ipt + 5], _buffer[ipt + 6], _buffer[ipt + 7]});
                                    ipt += 8;
                                    aDecodeObjectData[itd] = new DateTime(myI64DateTime);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_Boolean:
                                {
                                    // Only the byte 1 reads as true; 0 and every other value read
                                    // as false. Encode writes only 0 or 1.
                                    Boolean _myBoolean = _buffer[ipt] == 1;
                                    ipt++;
                                    aDecodeObjectData[itd] = _myBoolean;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_GridElementType:
                                {
                                    // The single byte is cast straight to the enum with no range
                                    // check, so a byte with no matching member still yields an
                                    // enum value holding that number. Encode's Enum branch writes
                                    // this single byte.
                                    Enum e = (RenlaNix.CIPRemoteConstants.GridElementType)_buffer[ipt];
                                    ipt++;
                                    aDecodeObjectData[itd] = e;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_eBinRulesFilter:
                                {                                    
                                    Enum e = (IpdDataObject.eBinRulesFilter)_buffer[ipt];
                                    ipt++;
                                    aDecodeObjectData[itd] = e;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_AssetUpdatedInfoList:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.AssetUpdatedInfoList();
                                    ipt = ((IpdDataObject.AssetUpdatedInfoList)aDecodeObjectData[itd]).FromByte(ipt, _buffer);
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_aString:
                                {
                                    // Reads the count, then calls CheckCount at one byte per
                                    // string, which only bounds the count by the bytes left.
                                    iRet = (int)RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });
                                    ipt += 4;
                                    CheckCount(iRet, 1, _buffer, ipt);
                                    aDecodeObjectData[itd] = new string[iRet];

                                    for (int iNbr = 0; iNbr < ((string[])aDecodeObjectData[itd]).Length; iNbr++)                                    
                                    {
                                        decodedText = "";
                                        // Each call reads one string at ipt and returns the offset
                                        // after it, which becomes the start of the next string.
                                        // After the last element ipt is already past the whole
                                        // array.
                                        ipt = CConvert.Converter.ByteArrayToString(out decodedText, ipt , _buffer);
                                        ((string[])aDecodeObjectData[itd])[iNbr] = decodedText;
                                    }
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_Guid:
                                {
                                    // Reads sixteen bytes in Guid.ToByteArray order, with no
                                    // count. Nothing checks the range first, so a short buffer
                                    // makes Array.Copy throw into the outer catch.
                                    byte[] dToDecode_guid = new byte[16];
                                    System.Array.Copy(_buffer, ipt, dToDecode_guid, 0, 16);

                                    Guid myGuid = new Guid(dToDecode_guid);

                                    aDecodeObjectData[itd] = myGuid;

                                    ipt += 16;
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_aGuid:
                                {
                                    iRet = (int)RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _buffer[ipt], _buffer[ipt + 1], _buffer[ipt + 2], _buffer[ipt + 3] });
                                    ipt += 4;

                                    // Checks the count at 16 bytes per Guid against what follows
                                    // the count. With 50 bytes left, at most 3 are allowed (50 /
                                    // 16 rounds down), so a count of 4 throws before anything is
                                    // allocated.
                                    CheckCount(iRet, 16, _buffer, ipt);
                                    Guid[] listGuid = new Guid[iRet];

                                    if (iRet > 0)
                                    {                                        
                                        for (int iNbr = 0; iNbr < iRet; iNbr++)
                                        {
                                            byte[] dToDecode_guid = new byte[16];
                                            System.Array.Copy(_buffer, ipt, dToDecode_guid, 0, 16);

                                            Guid myGuid = new Guid(dToDecode_guid);

                                            listGuid[iNbr] = myGuid;

                                            ipt += 16;
                                        }
                                    }

                                    aDecodeObjectData[itd] = listGuid;
                                    
                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            case AVSPEncoderType.AVSP_OCRecStatus:
                                {
                                    aDecodeObjectData[itd] = new IpdDataObject.Classes.CydaRiaRecStatus();
                                    ipt = ((IpdDataObject.Classes.CydaRiaRecStatus)aDecodeObjectData[itd]).FromByte(ipt, _buffer);

                                    itd = (byte)(itd + 1);
                                    break;
                                }
                            default:
                                {
                                    // A type with no case here is logged and skipped. No bytes are
                                    // read and no slot is filled, so the next descriptor reads
                                    // from the same offset and the result array keeps one unfilled
                                    // slot.
                                    Log.CLog.Log.AddError(m_LogType, "Decode for type " + avspTypeData.TypeData + " not define");
                                    break;
                                }
                        }


                    }
                    //ajout de inf sequenceSeldector pour le decodage des log message
                    if (aInfoFieldSelectorCommandSend != null)
                    {
                        // After all descriptors, the selector in use goes into the next free slot,
                        // so callers find it after the decoded values. It is present whenever a
                        // selector was found by the lookup or read inline.
                        aDecodeObjectData[itd] = aInfoFieldSelectorCommandSend;
                        itd = (byte)(itd + 1);
                    }
                }
                catch (Exception e)
                {
                    // Any exception from a case without its own handler ends the decode here,
                    // including CheckCount's InvalidDataException, reads past the end of the
                    // buffer and bad unboxing casts. The values decoded so far are dropped and the
                    // caller gets null.
                    Log.CLog.Log.AddException(m_LogType, e);
                    ecRetVal = TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_WHILE_DECODING;
                    aDecodeObjectData = null;
                }
            }
            else
            {
                // Reached only when the selector lookup failed; ecRetVal already holds the error
                // code.
                aDecodeObjectData = null;
            }
            _aDecodeObjectData = aDecodeObjectData;
            return ecRetVal;
        }

        /// <summary>
        /// Bounds a count read from the frame before anything is allocated for it: the count must
        /// be between 0 and the number of whole elements that fit in buffer.Length - offset. For
        /// example, a 100-byte buffer with offset 20 and elementSize 4 allows up to 20 elements,
        /// and 21 throws InvalidDataException. Integer division rounds down, so a partial element
        /// never counts.
        /// </summary>
        private static void CheckCount(int count, int elementSize, byte[] buffer, int offset)
        {
            if (count < 0 || count > (buffer.Length - offset) / elementSize)
            {
                throw new InvalidDataException("Element count " + count + " exceeds the remaining message length");
            }
        }
    }
}
