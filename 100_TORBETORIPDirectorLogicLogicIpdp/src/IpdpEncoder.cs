using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class IpdpEncoder
    {
        protected static readonly string m_LogType = "LogicIpdp";
        protected ILogicIpdpStaticPrivate _LogicIpdp_Parent;
        public IpdpEncoder(ILogicIpdpStaticPrivate LogicIpdp_Parent)
        {
            _LogicIpdp_Parent = LogicIpdp_Parent;
        }


        public enum IpdpEncoderType
        {
            Ipdp_byte,
            Ipdp_UInt64,
            Ipdp_Int32,
            Ipdp_UInt32,
            Ipdp_Int16,
            Ipdp_UInt16,
            Ipdp_CGroupList,
            Ipdp_achar,
            Ipdp_aint,
            Ipdp_auint,
            Ipdp_InfoFieldSelector,
            Ipdp_abyte,
            Ipdp_TimeStamp,
            Ipdp_IpNumOpDB,
            Ipdp_Version,
            Ipdp_TimeCode,
            Ipdp_CInfoTimeLine,
            Ipdp_LsmSerialNum,
            Ipdp_IDLSM,
            Ipdp_IDLSMEx,
            Ipdp_CIDAMulticamStatut,
            Ipdp_CIDAMulticamCapacity,
            Ipdp_PlayListList,
            Ipdp_PlayListItem,
            Ipdp_PlaylistElem,
            Ipdp_PlaylistTag,
            Ipdp_Playlists,
            Ipdp_TimelineList,
            Ipdp_Timeline,
            Ipdp_Timelines,
            Ipdp_TimelineTrack,
            Ipdp_TimelineElem,
            Ipdp_TimelineArg,
            Ipdp_TimelineConfigArg,
            Ipdp_TimelineInfoCopy,
            Ipdp_TimelineConvertPlaylist,
            Ipdp_TimelineInsertArg,
            Ipdp_TimelineInsertAirEditArg,
            Ipdp_TimelineDeleteArg,
            Ipdp_TimelineCutArg,
            Ipdp_TimelineExtendArg,
            Ipdp_TimelineMoveArg,
            Ipdp_TimelineSlipArg,
            Ipdp_TimelineSlideArg,
            Ipdp_TimelineReplaceArg,
            Ipdp_TimelineEffectArg,
            Ipdp_TimelineSpeedArg,
            Ipdp_TimelineTagArg,
            Ipdp_TimelineNotify,
            Ipdp_TimelineNotifyList,
            Ipdp_TimelineGCNotify,
            Ipdp_TimelinePullNotify,
            Ipdp_TimelineStatus,
            Ipdp_TimelineMergeArg,
            Ipdp_TimelineCommitArg,
            Ipdp_TimelineGCArg,
            Ipdp_TimelinePullArg,
            Ipdp_CInfoDB,
            Ipdp_Clip_V1,
            Ipdp_Clip_V2,
            Ipdp_Clip_V3,
            Ipdp_InfoPlayers,
            Ipdp_VtrsInfo,
            Ipdp_CTakeInfos,
            Ipdp_PlayerAudioOutputLevels,
            Ipdp_InfoRecorders,
            Ipdp_RecorderAudioOutputLevels,
            Ipdp_CIDARecEvent,
            Ipdp_PlayModule,
            Ipdp_Config_XT,
            Ipdp_Config_IP,
            Ipdp_ConfigNotify_XT,
            Ipdp_ConfigNotify_IP,
            Ipdp_CInfoNet,
            Ipdp_CNetInfoMachine,
            Ipdp_CIPDirectorZalneVel,
            Ipdp_CIPDirectorZalneVels,
            Ipdp_CRemoveElems,
            Ipdp_CRemoveElemsLsm,
            Ipdp_CInfoGPIIns,
            Ipdp_CInfoGPIOuts,
            Ipdp_Cdm2AvhStatus,
            Ipdp_Cdm2EncoderStatus,
            Ipdp_Cdm2ServerStatus,
            Ipdp_SdtiNetworkDatas,
            Ipdp_MulticamInformation,
            Ipdp_TargetJobProgressInfos,
            Ipdp_TargetHistoryJob,
            Ipdp_aTargetHistoryJob,
            Ipdp_XMLUnitWarnings,
            Ipdp_LogEventArg,
            Ipdp_Bin,
            Ipdp_DCProduction,
            Ipdp_Logsheet,
            Ipdp_PlaylistTagList,
            Ipdp_Keyword,
            Ipdp_DateTime,
            Ipdp_Boolean,
            Ipdp_Clips,
            Ipdp_GridElementType,
            Ipdp_LogicBinRulesFilter,
            Ipdp_CClipSummaryTrsfrt,
            Ipdp_String,
            Ipdp_Directory,
            Ipdp_AssetUpdatedInfoList,
            Ipdp_CInfosPLOSD,
            Ipdp_ZalneVelLoaded,
            Ipdp_aString,
            Ipdp_XTServerConfigInfo,
            Ipdp_XTServerConfigList,
            Ipdp_Guid,
            Ipdp_aGuid,
            Ipdp_IpdBasedPlaylistItem,
            Ipdp_IpdBasedPlaylistElemTree,
            Ipdp_IpdBasedPlaylist,
            Ipdp_PlayListIpCLIENT,
            Ipdp_OCRecStatus,
            Ipdp_XTBasedPlaylistItem,
            Ipdp_XTBasedPlaylistElem,
            Ipdp_XTBasePlaylistTag,
            Ipdp_DCSettings,
            Ipdp_DCTakeSBTInfo,
            Ipdp_DCTake,
            Ipdp_aPlaylistElem,
        };

        // Slots of a frame's parameter array: family, ticket, command, then the optional time stamp and the data.
        internal const int NumberParametersStandardCommand = 3, NumberParametersExtendedCommand = 1;
        internal const int NumberParameterTicket = 1, NumberParameterCommande = 2, NumberParameterTimeStamp = 3, NumberParameterData = 3;

        internal static IpdpType Ipdp_byte = new IpdpType(IpdpEncoderType.Ipdp_byte);
        internal static IpdpType Ipdp_UInt64 = new IpdpType(IpdpEncoderType.Ipdp_UInt64);
        internal static IpdpType Ipdp_Int32 = new IpdpType(IpdpEncoderType.Ipdp_Int32);
        internal static IpdpType Ipdp_UInt32 = new IpdpType(IpdpEncoderType.Ipdp_UInt32);
        internal static IpdpType Ipdp_Int16 = new IpdpType(IpdpEncoderType.Ipdp_Int16);
        internal static IpdpType Ipdp_UInt16 = new IpdpType(IpdpEncoderType.Ipdp_UInt16);
        internal static IpdpType Ipdp_CGroupList = new IpdpType(IpdpEncoderType.Ipdp_CGroupList);
        internal static IpdpType Ipdp_achar = new IpdpType(IpdpEncoderType.Ipdp_achar);
        internal static IpdpType Ipdp_aint = new IpdpType(IpdpEncoderType.Ipdp_aint);
        internal static IpdpType Ipdp_auint = new IpdpType(IpdpEncoderType.Ipdp_auint);
        internal static IpdpType Ipdp_InfoFieldSelector = new IpdpType(IpdpEncoderType.Ipdp_InfoFieldSelector);
        internal static IpdpType Ipdp_abyte = new IpdpType(IpdpEncoderType.Ipdp_abyte);
        internal static IpdpType Ipdp_TimeStamp = new IpdpType(IpdpEncoderType.Ipdp_TimeStamp);
        internal static IpdpType Ipdp_IpNumOpDB = new IpdpType(IpdpEncoderType.Ipdp_IpNumOpDB);
        internal static IpdpType Ipdp_Version = new IpdpType(IpdpEncoderType.Ipdp_Version);
        internal static IpdpType Ipdp_TimeCode = new IpdpType(IpdpEncoderType.Ipdp_TimeCode);
        internal static IpdpType Ipdp_CInfoTimeLine = new IpdpType(IpdpEncoderType.Ipdp_CInfoTimeLine);
        internal static IpdpType Ipdp_LsmSerialNum = new IpdpType(IpdpEncoderType.Ipdp_LsmSerialNum);
        internal static IpdpType Ipdp_IDLSM = new IpdpType(IpdpEncoderType.Ipdp_IDLSM);
        internal static IpdpType Ipdp_IDLSMEx = new IpdpType(IpdpEncoderType.Ipdp_IDLSMEx);
        internal static IpdpType Ipdp_CIDAMulticamStatut = new IpdpType(IpdpEncoderType.Ipdp_CIDAMulticamStatut);
        internal static IpdpType Ipdp_CIDAMulticamCapacity = new IpdpType(IpdpEncoderType.Ipdp_CIDAMulticamCapacity);
        internal static IpdpType Ipdp_PlayListList = new IpdpType(IpdpEncoderType.Ipdp_PlayListList);
        internal static IpdpType Ipdp_PlayList = new IpdpType(IpdpEncoderType.Ipdp_PlayListItem);
        internal static IpdpType Ipdp_PlaylistElem = new IpdpType(IpdpEncoderType.Ipdp_PlaylistElem);
        internal static IpdpType Ipdp_PlaylistTag = new IpdpType(IpdpEncoderType.Ipdp_PlaylistTag);
        internal static IpdpType Ipdp_Playlists = new IpdpType(IpdpEncoderType.Ipdp_Playlists);
        internal static IpdpType Ipdp_PlayListIpCLIENT = new IpdpType(IpdpEncoderType.Ipdp_PlayListItem, -1, 2);
        internal static IpdpType Ipdp_TimelineList = new IpdpType(IpdpEncoderType.Ipdp_TimelineList);
        internal static IpdpType Ipdp_Timeline = new IpdpType(IpdpEncoderType.Ipdp_Timeline);
        internal static IpdpType Ipdp_Timelines = new IpdpType(IpdpEncoderType.Ipdp_Timelines);
        internal static IpdpType Ipdp_TimelineTrack = new IpdpType(IpdpEncoderType.Ipdp_TimelineTrack);
        internal static IpdpType Ipdp_TimelineElem = new IpdpType(IpdpEncoderType.Ipdp_TimelineElem);
        internal static IpdpType Ipdp_TimelineArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineArg);
        internal static IpdpType Ipdp_TimelineConfigArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineConfigArg);
        internal static IpdpType Ipdp_TimelineInfoCopy = new IpdpType(IpdpEncoderType.Ipdp_TimelineInfoCopy, -1, 1);
        internal static IpdpType Ipdp_TimelineInfoCopyIpClient = new IpdpType(IpdpEncoderType.Ipdp_TimelineInfoCopy, -1, 2);
        internal static IpdpType Ipdp_TimelineConvertPlaylist = new IpdpType(IpdpEncoderType.Ipdp_TimelineConvertPlaylist);
        internal static IpdpType Ipdp_TimelineInsertArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineInsertArg);
        internal static IpdpType Ipdp_TimelineInsertAirEditArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineInsertAirEditArg);
        internal static IpdpType Ipdp_TimelineDeleteArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineDeleteArg);
        internal static IpdpType Ipdp_TimelineCutArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineCutArg);
        internal static IpdpType Ipdp_TimelineExtendArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineExtendArg);
        internal static IpdpType Ipdp_TimelineMoveArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineMoveArg);
        internal static IpdpType Ipdp_TimelineSlipArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineSlipArg);
        internal static IpdpType Ipdp_TimelineSlideArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineSlideArg);
        internal static IpdpType Ipdp_TimelineReplaceArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineReplaceArg);
        internal static IpdpType Ipdp_TimelineEffectArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineEffectArg);
        internal static IpdpType Ipdp_TimelineSpeedArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineSpeedArg);
        internal static IpdpType Ipdp_TimelineTagArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineTagArg);
        internal static IpdpType Ipdp_TimelineNotify = new IpdpType(IpdpEncoderType.Ipdp_TimelineNotify);
        internal static IpdpType Ipdp_TimelineNotifyList = new IpdpType(IpdpEncoderType.Ipdp_TimelineNotifyList);
        internal static IpdpType Ipdp_TimelineGCNotify = new IpdpType(IpdpEncoderType.Ipdp_TimelineGCNotify);
        internal static IpdpType Ipdp_TimelinePullNotify = new IpdpType(IpdpEncoderType.Ipdp_TimelinePullNotify);
        internal static IpdpType Ipdp_TimelineMergeArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineMergeArg);
        internal static IpdpType Ipdp_TimelineCommitArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineCommitArg);
        internal static IpdpType Ipdp_TimelineGCArg = new IpdpType(IpdpEncoderType.Ipdp_TimelineGCArg);
        internal static IpdpType Ipdp_TimelinePullArg = new IpdpType(IpdpEncoderType.Ipdp_TimelinePullArg);
        internal static IpdpType Ipdp_TimelineStatus = new IpdpType(IpdpEncoderType.Ipdp_TimelineStatus);
        internal static IpdpType Ipdp_CInfoDB = new IpdpType(IpdpEncoderType.Ipdp_CInfoDB);
        internal static IpdpType Ipdp_Clip_V1 = new IpdpType(IpdpEncoderType.Ipdp_Clip_V1, -1, 1);
        internal static IpdpType Ipdp_Clip_V2 = new IpdpType(IpdpEncoderType.Ipdp_Clip_V2, -1, 2);
        internal static IpdpType Ipdp_Clip_V3 = new IpdpType(IpdpEncoderType.Ipdp_Clip_V3, -1, 3);
        internal static IpdpType Ipdp_Clips = new IpdpType(IpdpEncoderType.Ipdp_Clips, -1, 3);
        internal static IpdpType Ipdp_InfoPlayers = new IpdpType(IpdpEncoderType.Ipdp_InfoPlayers);
        internal static IpdpType Ipdp_VtrsInfo = new IpdpType(IpdpEncoderType.Ipdp_VtrsInfo);
        internal static IpdpType Ipdp_CTakeInfos = new IpdpType(IpdpEncoderType.Ipdp_CTakeInfos);
        internal static IpdpType Ipdp_PlayerAudioOutputLevels = new IpdpType(IpdpEncoderType.Ipdp_PlayerAudioOutputLevels);
        internal static IpdpType Ipdp_InfoRecorders = new IpdpType(IpdpEncoderType.Ipdp_InfoRecorders);
        internal static IpdpType Ipdp_RecorderAudioOutputLevels = new IpdpType(IpdpEncoderType.Ipdp_RecorderAudioOutputLevels);
        internal static IpdpType Ipdp_CIDARecEvent = new IpdpType(IpdpEncoderType.Ipdp_CIDARecEvent);
        internal static IpdpType Ipdp_CClipSummaryTrsfrt = new IpdpType(IpdpEncoderType.Ipdp_CClipSummaryTrsfrt);
        internal static IpdpType Ipdp_Config_XT = new IpdpType(IpdpEncoderType.Ipdp_Config_XT);
        internal static IpdpType Ipdp_Config_IP = new IpdpType(IpdpEncoderType.Ipdp_Config_IP);
        internal static IpdpType Ipdp_ConfigNotify_XT = new IpdpType(IpdpEncoderType.Ipdp_ConfigNotify_XT);
        internal static IpdpType Ipdp_ConfigNotify_IP = new IpdpType(IpdpEncoderType.Ipdp_ConfigNotify_IP);
        internal static IpdpType Ipdp_CInfoNet = new IpdpType(IpdpEncoderType.Ipdp_CInfoNet);
        internal static IpdpType Ipdp_CNetInfoMachine = new IpdpType(IpdpEncoderType.Ipdp_CNetInfoMachine);
        internal static IpdpType Ipdp_CIPDirectorZalneVel = new IpdpType(IpdpEncoderType.Ipdp_CIPDirectorZalneVel);
        internal static IpdpType Ipdp_CIPDirectorZalneVels = new IpdpType(IpdpEncoderType.Ipdp_CIPDirectorZalneVels);
        internal static IpdpType Ipdp_CRemoveElems = new IpdpType(IpdpEncoderType.Ipdp_CRemoveElems);
        internal static IpdpType Ipdp_CRemoveElemsLsm = new IpdpType(IpdpEncoderType.Ipdp_CRemoveElemsLsm);
        internal static IpdpType Ipdp_CInfoGPIIns = new IpdpType(IpdpEncoderType.Ipdp_CInfoGPIIns);
        internal static IpdpType Ipdp_CInfoGPIOuts = new IpdpType(IpdpEncoderType.Ipdp_CInfoGPIOuts);
        internal static IpdpType Ipdp_CInfoPLOSD = new IpdpType(IpdpEncoderType.Ipdp_CInfosPLOSD);
        internal static IpdpType Ipdp_ZalneVelLoaded = new IpdpType(IpdpEncoderType.Ipdp_ZalneVelLoaded);
        internal static IpdpType Ipdp_Cdm2AvhStatus = new IpdpType(IpdpEncoderType.Ipdp_Cdm2AvhStatus);
        internal static IpdpType Ipdp_Cdm2EncoderStatus = new IpdpType(IpdpEncoderType.Ipdp_Cdm2EncoderStatus);
        internal static IpdpType Ipdp_Cdm2ServerStatus = new IpdpType(IpdpEncoderType.Ipdp_Cdm2ServerStatus);
        internal static IpdpType Ipdp_SdtiNetworkDatas = new IpdpType(IpdpEncoderType.Ipdp_SdtiNetworkDatas);
        internal static IpdpType Ipdp_MulticamInformation = new IpdpType(IpdpEncoderType.Ipdp_MulticamInformation);
        internal static IpdpType Ipdp_TargetJobProgressInfos = new IpdpType(IpdpEncoderType.Ipdp_TargetJobProgressInfos);
        internal static IpdpType Ipdp_aTargetHistoryJob = new IpdpType(IpdpEncoderType.Ipdp_aTargetHistoryJob);
        internal static IpdpType Ipdp_TargetHistoryJob = new IpdpType(IpdpEncoderType.Ipdp_TargetHistoryJob);
        internal static IpdpType Ipdp_XMLUnitWarnings = new IpdpType(IpdpEncoderType.Ipdp_XMLUnitWarnings);
        internal static IpdpType Ipdp_LogEventArg = new IpdpType(IpdpEncoderType.Ipdp_LogEventArg);
        internal static IpdpType Ipdp_Bin = new IpdpType(IpdpEncoderType.Ipdp_Bin);
        internal static IpdpType Ipdp_DCProduction = new IpdpType(IpdpEncoderType.Ipdp_DCProduction);
        internal static IpdpType Ipdp_DCTakeSBTInfo = new IpdpType(IpdpEncoderType.Ipdp_DCTakeSBTInfo);
        internal static IpdpType Ipdp_DCTake = new IpdpType(IpdpEncoderType.Ipdp_DCTake);
        internal static IpdpType Ipdp_DCSettings = new IpdpType(IpdpEncoderType.Ipdp_DCSettings);
        internal static IpdpType Ipdp_Logsheet = new IpdpType(IpdpEncoderType.Ipdp_Logsheet);
        internal static IpdpType Ipdp_PlaylistTagList = new IpdpType(IpdpEncoderType.Ipdp_PlaylistTagList);
        internal static IpdpType Ipdp_Keyword = new IpdpType(IpdpEncoderType.Ipdp_Keyword);
        internal static IpdpType Ipdp_DateTime = new IpdpType(IpdpEncoderType.Ipdp_DateTime);
        internal static IpdpType Ipdp_Boolean = new IpdpType(IpdpEncoderType.Ipdp_Boolean);
        internal static IpdpType Ipdp_GridElementType = new IpdpType(IpdpEncoderType.Ipdp_GridElementType);
        internal static IpdpType Ipdp_LogicBinRulesFilter = new IpdpType(IpdpEncoderType.Ipdp_LogicBinRulesFilter);
        internal static IpdpType Ipdp_String = new IpdpType(IpdpEncoderType.Ipdp_String);
        internal static IpdpType Ipdp_Directory = new IpdpType(IpdpEncoderType.Ipdp_Directory);
        internal static IpdpType Ipdp_AssetUpdatedList = new IpdpType(IpdpEncoderType.Ipdp_AssetUpdatedInfoList);
        internal static IpdpType Ipdp_aString = new IpdpType(IpdpEncoderType.Ipdp_aString);
        internal static IpdpType Ipdp_XTServerConfigInfo = new IpdpType(IpdpEncoderType.Ipdp_XTServerConfigInfo);
        internal static IpdpType Ipdp_XTServerConfigList = new IpdpType(IpdpEncoderType.Ipdp_XTServerConfigList);
        internal static IpdpType Ipdp_Guid = new IpdpType(IpdpEncoderType.Ipdp_Guid);
        internal static IpdpType Ipdp_aGuid = new IpdpType(IpdpEncoderType.Ipdp_aGuid);
        internal static IpdpType Ipdp_IpdBasedPlaylistItem = new IpdpType(IpdpEncoderType.Ipdp_IpdBasedPlaylistItem);
        internal static IpdpType Ipdp_IpdBasedPlaylistElemTree = new IpdpType(IpdpEncoderType.Ipdp_IpdBasedPlaylistElemTree);
        internal static IpdpType Ipdp_IpdBasedPlaylist = new IpdpType(IpdpEncoderType.Ipdp_IpdBasedPlaylist);
        internal static IpdpType Ipdp_OCRecStatus = new IpdpType(IpdpEncoderType.Ipdp_OCRecStatus);
        internal static IpdpType Ipdp_XTBasedPlaylistItem = new IpdpType(IpdpEncoderType.Ipdp_XTBasedPlaylistItem);
        internal static IpdpType Ipdp_XTBasedPlaylistElem = new IpdpType(IpdpEncoderType.Ipdp_XTBasedPlaylistElem);
        internal static IpdpType Ipdp_XTBasedPlaylistTag = new IpdpType(IpdpEncoderType.Ipdp_XTBasePlaylistTag);
        
        #region Encode
        public ReturnCodeGeneric<byte[]> Encode(bool _usedUnicode, params object[] _aObjectData)
        {
            List<byte> l_listByte = new List<byte>();
            ReturnCode l_eReturnCode = ReturnCode.OK;
            byte[] l_aObjectByte;

            try
            {
                foreach (object l_objetData in _aObjectData)
                {
                    if (l_objetData != null)
                    {
                        if (l_objetData is byte)
                        {
                            l_listByte.Add((byte)l_objetData);
                        }
                        else if (l_objetData is bool)
                        {
                            l_listByte.Add(Convert.ToByte((bool)l_objetData));
                        }
                        else if (l_objetData is UInt64)
                        {
                            foreach (byte l_byte in ((UInt64)l_objetData).IPD_ToByteArray())
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is Int32)
                        {
                            foreach (byte l_byte in ((Int32)l_objetData).IPD_ToByteArray())
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is UInt32)
                        {
                            foreach (byte l_byte in ((UInt32)l_objetData).IPD_ToByteArray())
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is Int16)
                        {
                            foreach (byte l_byte in ((Int16)l_objetData).IPD_ToByteArray())
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is UInt16)
                        {
                            foreach (byte l_byte in ((UInt16)l_objetData).IPD_ToByteArray())
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is IDAGroupList)
                        {
                            l_listByte.AddRange(((IDAGroupList)l_objetData).ToByte());
                        }
                        else if (l_objetData is char[])
                        {
                            if (_usedUnicode)
                            {
                                l_aObjectByte = System.Text.Encoding.Unicode.GetBytes((char[])l_objetData);
                                foreach (byte l_byte in l_aObjectByte)
                                {
                                    l_listByte.Add(l_byte);
                                }
                            }
                            else
                            {
                                l_aObjectByte = System.Text.Encoding.ASCII.GetBytes((char[])l_objetData);
                                foreach (byte l_byte in l_aObjectByte)
                                {
                                    l_listByte.Add(l_byte);
                                }
                            }
                        }
                        else if (l_objetData is Int32[])
                        {
                            Int32[] l_laInt32 = (Int32[])l_objetData;
                            l_listByte.AddRange(l_laInt32.Length.IPD_ToByteArray());
                            foreach (Int32 l_int32 in l_laInt32)
                            {
                                l_listByte.AddRange(l_int32.IPD_ToByteArray());
                            }
                        }
                        else if (l_objetData is UInt32[])
                        {
                            UInt32[] l_laUInt32 = (UInt32[])l_objetData;
                            foreach (UInt32 l_uint32 in l_laUInt32)
                            {
                                foreach (byte l_byte in l_uint32.IPD_ToByteArray())
                                {
                                    l_listByte.Add(l_byte);
                                }
                            }
                        }
                        else if (l_objetData is byte[])
                        {
                            l_listByte.Add(Convert.ToByte(((byte[])l_objetData).Length));
                            foreach (byte l_byte in ((byte[])l_objetData))
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is IInfraTimeStamp)
                        {
                            l_aObjectByte = ((IInfraTimeStamp)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIpNumOpDB)
                        {
                            l_aObjectByte = ((IDAIpNumOpDB)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IInfraVersion)
                        {
                            l_aObjectByte = ((IInfraVersion)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is TimeCode)
                        {
                            l_aObjectByte = ((TimeCode)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoGPIIns)
                        {
                            l_aObjectByte = ((IDAInfoGPIIns)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoGPIOuts)
                        {
                            l_aObjectByte = ((IDAInfoGPIOuts)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoTimeLine)
                        {
                            l_aObjectByte = ((IDAInfoTimeLine)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDALsmSerialNum)
                        {
                            l_aObjectByte = ((IDALsmSerialNum)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIDLSM)
                        {
                            l_aObjectByte = ((IDAIDLSM)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIDLSMEx)
                        {
                            l_aObjectByte = ((IDAIDLSMEx)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAMulticamStatut)
                        {
                            l_listByte.AddRange(((IDAMulticamStatut)l_objetData).ToByte());
                        }
                        else if (l_objetData is IDAMulticamCapacity)
                        {
                            l_aObjectByte = ((IDAMulticamCapacity)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAClip)
                        {
                            l_aObjectByte = ((IDAClip)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAPlaylistList)
                        {
                            l_aObjectByte = ((IDAPlaylistList)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIpdBasedPlaylistItem)
                        {
                            l_aObjectByte = ((IDAIpdBasedPlaylistItem)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIpdBasedPlaylistElem)
                        {
                            l_aObjectByte = ((IDAIpdBasedPlaylistElem)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIpdBasedPlaylistTag)
                        {
                            l_aObjectByte = ((IDAIpdBasedPlaylistTag)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineArg)
                        {
                            l_aObjectByte = ((IDATimelineArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineConfigArg)
                        {
                            l_aObjectByte = ((IDATimelineConfigArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineInfoCopy)
                        {
                            l_aObjectByte = ((IDATimelineInfoCopy)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineConvertPlaylistArg)
                        {
                            l_aObjectByte = ((IDATimelineConvertPlaylistArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineInsertArg)
                        {
                            l_aObjectByte = ((IDATimelineInsertArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineDeleteArg)
                        {
                            l_aObjectByte = ((IDATimelineDeleteArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineCutArg)
                        {
                            l_aObjectByte = ((IDATimelineCutArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineExtendArg)
                        {
                            l_aObjectByte = ((IDATimelineExtendArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineMoveArg)
                        {
                            l_aObjectByte = ((IDATimelineMoveArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineReplaceArg)
                        {
                            l_aObjectByte = ((IDATimelineReplaceArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineSlipArg)
                        {
                            l_aObjectByte = ((IDATimelineSlipArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineSlideArg)
                        {
                            l_aObjectByte = ((IDATimelineSlideArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineEffectArg)
                        {
                            l_aObjectByte = ((IDATimelineEffectArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineSpeedArg)
                        {
                            l_aObjectByte = ((IDATimelineSpeedArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineTagArg)
                        {
                            l_aObjectByte = ((IDATimelineTagArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineNotify)
                        {
                            l_aObjectByte = ((IDATimelineNotify)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineStatus)
                        {
                            l_aObjectByte = ((IDATimelineStatus)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineCommitArg)
                        {
                            l_aObjectByte = ((IDATimelineCommitArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineMergeArg)
                        {
                            l_aObjectByte = ((IDATimelineMergeArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineGrowingClipArg)
                        {
                            l_aObjectByte = ((IDATimelineGrowingClipArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineGCInfo)
                        {
                            l_aObjectByte = ((IDATimelineGCInfo)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelineGCNotify)
                        {
                            l_aObjectByte = ((IDATimelineGCNotify)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATimelinePullArg)
                        {
                            l_aObjectByte = ((IDATimelinePullArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoDB)
                        {
                            l_aObjectByte = ((IDAInfoDB)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoPlayers)
                        {
                            l_aObjectByte = ((IDAInfoPlayers)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATakeInfos)
                        {

                            l_aObjectByte = ((IDATakeInfos)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDADC_Take)
                        {

                            l_aObjectByte = ((IDADC_Take)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAPlayerAudioOutputLevels)
                        {

                            l_aObjectByte = ((IDAPlayerAudioOutputLevels)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoRecorders)
                        {
                            l_aObjectByte = ((IDAInfoRecorders)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDARecorderAudioOutputLevels)
                        {
                            l_aObjectByte = ((IDARecorderAudioOutputLevels)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAVtrInfos)
                        {
                            l_aObjectByte = ((IDAVtrInfos)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDARecEvent)
                        {
                            l_aObjectByte = ((IDARecEvent)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }

                        #region Logic_IPDP
                        else if (l_objetData is IDAXtServerConfigInfo)
                        {
                            l_aObjectByte = ((IDAXtServerConfigInfo)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAPlayModule)
                        {
                            l_aObjectByte = ((IDAPlayModule)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoNet)
                        {
                            l_aObjectByte = ((IDAInfoNet)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAConfig)
                        {
                            l_aObjectByte = ((IDAConfig)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAConfigTag)
                        {
                            ReturnCodeGeneric<byte[]> encodedTag = (l_objetData as IDAConfigTag).ToByte();
                            if (encodedTag)
                            {
                                l_aObjectByte = encodedTag.ReturnValue;
                                l_listByte.AddRange(l_aObjectByte);
                            }
                            else
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error encoding in SET_CONFIG: " + encodedTag.ToString());
                        }
                        else if (l_objetData is IDANetInfoMachine)
                        {
                            l_aObjectByte = ((IDANetInfoMachine)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDACdm2AvhStatus)
                        {
                            l_aObjectByte = ((IDACdm2AvhStatus)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDACdm2EncoderStatus)
                        {
                            l_aObjectByte = ((IDACdm2EncoderStatus)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDACdm2ServerStatus)
                        {
                            l_aObjectByte = ((IDACdm2ServerStatus)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIPDirectorZalneVel)
                        {
                            l_aObjectByte = ((IDAIPDirectorZalneVel)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAIPDirectorZalneVels)
                        {
                            l_aObjectByte = ((IDAIPDirectorZalneVels)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDARemoveElems)
                        {
                            l_aObjectByte = ((IDARemoveElems)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDARemoveElemsLsm)
                        {
                            l_aObjectByte = ((IDARemoveElemsLsm)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        #endregion
                        else if (l_objetData is CIPRemoteConstants.TC_PRIMARY)
                        {
                            l_listByte.Add((byte)l_objetData);
                        }
                        else if (l_objetData is IDASdtiNetworkDatas)
                        {
                            l_aObjectByte = ((IDASdtiNetworkDatas)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAMulticamInformation)
                        {
                            l_aObjectByte = ((IDAMulticamInformation)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATargetJobProgressInfos)
                        {
                            l_aObjectByte = ((IDATargetJobProgressInfos)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is List<IDATargetHistoryJob>)
                        {
                            IDATargetHistoryJobs IpdpTargetHistoryJobs = DAFactory.Instance.CreateIDATargetHistoryJobs("Encode");
                            IpdpTargetHistoryJobs.TargetHistoryJobList.AddRange((List<IDATargetHistoryJob>)l_objetData);

                            l_aObjectByte = IpdpTargetHistoryJobs.ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDATargetHistoryJob)
                        {
                            l_aObjectByte = ((IDATargetHistoryJob)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAXMLUnitWarnings)
                        {
                            l_aObjectByte = ((IDAXMLUnitWarnings)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDALogEventArg)
                        {
                            l_aObjectByte = ((IDALogEventArg)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAInfoLoadedChannels)
                        {
                            l_aObjectByte = ((IDAInfoLoadedChannels)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDABin)
                        {
                            l_aObjectByte = ((IDABin)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDADC_Production)
                        {
                            l_aObjectByte = ((IDADC_Production)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDADC_Settings)
                        {
                            l_aObjectByte = ((IDADC_Settings)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDADirectory)
                        {
                            l_aObjectByte = ((IDADirectory)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAClipSummaryTrsfrt)
                        {
                            l_aObjectByte = ((IDAClipSummaryTrsfrt)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDALogsheet)
                        {
                            l_aObjectByte = ((IDALogsheet)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }

                        else if (l_objetData is List<IDAIpdBasedPlaylistTag>)
                        {
                            foreach (IDAIpdBasedPlaylistTag l_tag in (List<IDAIpdBasedPlaylistTag>)l_objetData)
                            {
                                l_aObjectByte = ((IDAIpdBasedPlaylistTag)l_tag).ToByte();
                                l_listByte.AddRange(l_aObjectByte);
                            }
                        }
                        else if (l_objetData is IDAKeyword)
                        {
                            l_aObjectByte = ((IDAKeyword)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is DateTime)
                        {
                            Int64 l_int64 = ((DateTime)l_objetData).Ticks;
                            foreach (byte l_byte in l_int64.IPD_ToByteArray())
                            {
                                l_listByte.Add(l_byte);
                            }
                        }
                        else if (l_objetData is bool)
                        {
                            if ((bool)l_objetData)
                                l_listByte.Add(1);
                            else
                                l_listByte.Add(0);
                        }
                        else if (l_objetData is string)
                        {
                            l_listByte.AddRange(((string)l_objetData).IPD_ToByteArray());
                        }
                        else if (l_objetData is CIPRemoteConstants.GridElementType)
                        {
                            l_listByte.Add((byte)l_objetData);
                        }
                        else if (l_objetData is DAeBinRulesFilter)
                        {
                            l_listByte.Add((byte)l_objetData);
                        }
                        else if (l_objetData is IDAAssetUpdatedInfoList)
                        {
                            l_aObjectByte = ((IDAAssetUpdatedInfoList)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDAPLOSDConfig)
                        {
                            l_aObjectByte = ((IDAPLOSDConfig)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is String[])
                        {
                            l_listByte.AddRange(((String[])l_objetData).Length.IPD_ToByteArray());
                            for (int i = 0; i < ((String[])l_objetData).Length; i++)
                            {
                                l_listByte.AddRange(((String[])l_objetData)[i].IPD_ToByteArray());
                            }
                        }

                        else if (l_objetData is Guid)
                        {
                            l_listByte.AddRange(((Guid)l_objetData).ToByteArray());
                        }
                        else if (l_objetData is Guid[])
                        {
                            Guid[] l_laGuid = (Guid[])l_objetData;
                            l_listByte.AddRange(l_laGuid.Length.IPD_ToByteArray());
                            foreach (Guid l_int32 in l_laGuid)
                            {
                                l_listByte.AddRange(l_int32.ToByteArray());
                            }
                        }

                        else if (l_objetData is IDAIpdBasedPlaylist)
                        {
                            l_listByte.AddRange(((IDAIpdBasedPlaylist)l_objetData).ToByte());
                        }

                        else if (l_objetData is IDAIpdBasedPlaylistItem)
                        {
                            l_listByte.AddRange(((IDAIpdBasedPlaylistItem)l_objetData).ToByte());
                        }
                        else if (l_objetData is IDAIpdBasedPlaylistElemTree)
                        {
                            l_listByte.AddRange(((IDANestedSetTree<IDAIpdBasedPlaylistElem>)l_objetData).ToByte());
                        }

                        else if (l_objetData is IDAXTBasedPlaylist)
                        {
                            l_listByte.AddRange(((IDAXTBasedPlaylist)l_objetData).ToByte());
                        }

                        else if (l_objetData is IDAXTBasedPlaylistElem)
                        {
                            l_listByte.AddRange(((IDAXTBasedPlaylistElem)l_objetData).ToByte());
                        }
                        else if (l_objetData is IDAXTBasedPlaylistTag)
                        {
                            l_listByte.AddRange(((IDAXTBasedPlaylistTag)l_objetData).ToByte());
                        }

                        else if (l_objetData is IDAIpdBasedPlaylistElem[])
                        {
                            IDAIpdBasedPlaylistElem[] l_laPlayElem = (IDAIpdBasedPlaylistElem[])l_objetData;
                            l_listByte.AddRange(l_laPlayElem.Length.IPD_ToByteArray());
                            foreach (IDAIpdBasedPlaylistElem l_elem in l_laPlayElem)
                            {
                                l_listByte.AddRange(((IDAIpdBasedPlaylistElem)l_elem).ToByte());
                            }
                        }

                        else if (l_objetData is IDACydaRiaRecStatus)
                        {
                            l_aObjectByte = ((IDACydaRiaRecStatus)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }

                        else if (l_objetData is ILogicTimeStamp)
                        {
                            l_aObjectByte = ((ILogicTimeStamp)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else if (l_objetData is IDADCTakeSBTInfo)
                        {
                            l_aObjectByte = ((IDADCTakeSBTInfo)l_objetData).ToByte();
                            l_listByte.AddRange(l_aObjectByte);
                        }
                        else
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Encode for type " + l_objetData.GetType().ToString() + " not define");
                    }
                    else
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Can not encode null, skiping: " + this.GetType().FullName);
                }
                l_aObjectByte = new byte[l_listByte.Count];
                l_listByte.CopyTo(0, l_aObjectByte, 0, l_listByte.Count);
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                l_eReturnCode = ReturnCode.IPDP_ERROR_WHILE_ENCODING;
                l_aObjectByte = null;
            }
            return new ReturnCodeGeneric<byte[]>(l_eReturnCode, l_aObjectByte);
        }
        #endregion

        #region Decode
        public ReturnCodeGeneric<object[]> Decode(UInt32 MachineID, InfraSocketStaticType ApplicationID, UInt32 Ticket, bool UsedUnicode, IInfraDataBufferIn _DataBufferIn, params IpdpType[] TypeData)
        {
            InfoFieldSelectorCommandSend l_fieldSelector = null;
            ReturnCodeGeneric<object[]> l_eReturnCode = new ReturnCodeGeneric<object[]>(ReturnCode.NOT_OK, null);
            object[] l_oObjet = null;
            Int32 index = _DataBufferIn.OffsetForDecode;
            Int32 l_iObjectIndex = 0;
            bool FieldSelectorFound = false;
            byte[] l_aByteRaw = _DataBufferIn.ByteData;
            if (MachineID != 0u && ApplicationID != 0)
            {
                l_fieldSelector = _LogicIpdp_Parent.FindfieldSelectorCommandSend(MachineID, ApplicationID, Ticket);
                if (l_fieldSelector == null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error to Decode : could not find Field Selector");
                    l_eReturnCode.ReturnCode = ReturnCode.IPDP_ERROR_WHILE_DECODING;
                }
                else
                    l_oObjet = new Object[TypeData.Length + 1];
            }
            else
                l_oObjet = new Object[TypeData.Length];

            if (l_oObjet != null)
            {
                try
                {
                    foreach (IpdpType l_cType in TypeData)
                    {
                        byte[] l_aData;
                        switch (l_cType.TypeData)
                        {
                            case IpdpEncoderType.Ipdp_auint:
                                break;
                            case IpdpEncoderType.Ipdp_byte:
                                l_oObjet[l_iObjectIndex] = l_aByteRaw[index]; ;
                                index += 1;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_UInt64:
                                l_oObjet[l_iObjectIndex] = new byte[8] { l_aByteRaw[index], l_aByteRaw[index + 1], l_aByteRaw[index + 2], l_aByteRaw[index + 3], l_aByteRaw[index + 4], l_aByteRaw[index + 5], l_aByteRaw[index + 6], l_aByteRaw[index + 7] }.IPD_ToUInt64();
                                index += 8;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Int32:
                                l_oObjet[l_iObjectIndex] = new byte[4] { l_aByteRaw[index], l_aByteRaw[index + 1], l_aByteRaw[index + 2], l_aByteRaw[index + 3] }.IPD_ToInt32();
                                index += 4;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_UInt32:
                                l_oObjet[l_iObjectIndex] = new byte[4] { l_aByteRaw[index], l_aByteRaw[index + 1], l_aByteRaw[index + 2], l_aByteRaw[index + 3] }.IPD_ToUInt32();
                                index += 4;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Int16:
                                l_oObjet[l_iObjectIndex] = new byte[2] { l_aByteRaw[index], l_aByteRaw[index + 1] }.IPD_ToInt16();
                                index += 2;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_UInt16:
                                l_oObjet[l_iObjectIndex] = new byte[2] { l_aByteRaw[index], l_aByteRaw[index + 1] }.IPD_ToUInt16();
                                index += 2;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CGroupList:
                                l_oObjet[l_iObjectIndex] =  DAFactory.Instance.CreateIDAGroupList("Decode");
                                index = ((IDAGroupList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_achar:
                                if (l_cType.Length == -1)
                                    l_cType.Length = Convert.ToInt32(l_oObjet[l_iObjectIndex - 1]);

                                int l_iLength = l_cType.Length;
                                if (UsedUnicode)
                                    l_iLength = l_cType.Length * 2;

                                CheckRemainingBytes(l_aByteRaw, index, l_iLength, 1);
                                l_aData = new byte[l_iLength];
                                Array.Copy(l_aByteRaw, index, l_aData, 0, l_iLength);
                                String chars = "";
                                chars = l_aData.IPD_ToString(UsedUnicode);

                                if (l_iLength > 0)
                                {
                                    int l_Trim = chars.IndexOf('\0');
                                    if (l_Trim >= 0)
                                        chars = chars.Substring(0, l_Trim);
                                }

                                l_oObjet[l_iObjectIndex] = chars;
                                index += l_iLength;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_String:
                                Int32 l_i32StringLength;
                                byte[] l_aBytes4 = new byte[4];
                                l_aBytes4[0] = l_aByteRaw[index++];
                                l_aBytes4[1] = l_aByteRaw[index++];
                                l_aBytes4[2] = l_aByteRaw[index++];
                                l_aBytes4[3] = l_aByteRaw[index++];
                                l_i32StringLength = l_aBytes4.IPD_ToInt32();
                                CheckRemainingBytes(l_aByteRaw, index, l_i32StringLength, 1);
                                byte[] l_aChar = new byte[l_i32StringLength];
                                Array.Copy(l_aByteRaw, index, l_aChar, 0, l_i32StringLength);
                                String l_charString = "";
                                l_charString = l_aChar.IPD_ToString(true);

                                if (l_i32StringLength > 0)
                                {
                                    int l_Trim = l_charString.IndexOf('\0');
                                    if (l_Trim >= 0)
                                        l_charString = l_charString.Substring(0, l_Trim);
                                }

                                l_oObjet[l_iObjectIndex] = l_charString;
                                index += l_i32StringLength;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_aint:
                                {
                                    Int32[] l_aRetour;
                                    Int32 i;
                                    byte[] l_32Bit = new byte[4];//taille d'un uint
                                    l_32Bit[0] = l_aByteRaw[index + 0];
                                    l_32Bit[1] = l_aByteRaw[index + 1];
                                    l_32Bit[2] = l_aByteRaw[index + 2];
                                    l_32Bit[3] = l_aByteRaw[index + 3];
                                    Int32 l_iNbElement = l_32Bit.IPD_ToInt32();
                                    index += 4;

                                    CheckRemainingBytes(l_aByteRaw, index, l_iNbElement, 4);
                                    l_aRetour = new Int32[l_iNbElement];
                                    if (l_iNbElement > 0)
                                    {
                                        for (i = 0; i < l_iNbElement; i++)
                                        {
                                            l_aRetour[i] = 0;

                                            l_32Bit[0] = l_aByteRaw[index + 0];
                                            l_32Bit[1] = l_aByteRaw[index + 1];
                                            l_32Bit[2] = l_aByteRaw[index + 2];
                                            l_32Bit[3] = l_aByteRaw[index + 3];

                                            l_aRetour[i] = l_32Bit.IPD_ToInt32();
                                            index += 4;
                                        }
                                    }
                                    l_oObjet[l_iObjectIndex] = l_aRetour;
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_InfoFieldSelector:
                                {
                                    byte l_iLenght = l_aByteRaw[index];
                                    byte[] temp = new byte[l_iLenght];
                                    Array.Copy(l_aByteRaw, index + 1, temp, 0, l_iLenght);
                                    l_fieldSelector = new InfoFieldSelectorCommandSend((UInt32)0,
                                                                                       temp,
                                                                                       (UInt32)0,
                                                                                       (LogicSocketStaticType)0,
                                                                                       0,
                                                                                       new object[0]);
                                    index = index + 1 + l_iLenght;
                                    FieldSelectorFound = true;
                                }
                                break;
                            case IpdpEncoderType.Ipdp_abyte:
                                l_oObjet[l_iObjectIndex] = new byte[l_cType.Length];
                                Array.Copy(l_aByteRaw, index, (byte[])l_oObjet[l_iObjectIndex], 0, l_cType.Length);
                                index += l_cType.Length;
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimeStamp:
                                l_oObjet[l_iObjectIndex] = InfraFactoryLogic.Instance.CreateIInfraTimeStamp("Decode");
                                IInfraTimeStamp l_TimeStamp00 = (IInfraTimeStamp)l_oObjet[l_iObjectIndex];
                                byte[] l_TimeStamp01 = new byte[3];
                                l_TimeStamp01[0] = l_aByteRaw[index++];
                                l_TimeStamp01[1] = l_aByteRaw[index++];
                                l_TimeStamp01[2] = l_aByteRaw[index++];
                                l_TimeStamp00.FromByte(l_TimeStamp01);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_IpNumOpDB:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpNumOpDB("Decode");
                                index = ((IDAIpNumOpDB)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Version:
                                l_oObjet[l_iObjectIndex] = InfraFactoryLogic.Instance.CreateIInfraVersion("Decode");
                                IInfraVersion l_ipVersion = (IInfraVersion)l_oObjet[l_iObjectIndex];
                                byte[] l_ipVersion1 = new byte[3];
                                l_ipVersion1[0] = l_aByteRaw[index++];
                                l_ipVersion1[1] = l_aByteRaw[index++];
                                l_ipVersion1[2] = l_aByteRaw[index++];
                                l_ipVersion.FromByte(l_ipVersion1);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimeCode:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = new TimeCode();
                                    index = ((TimeCode)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_CInfoTimeLine:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoTimeLine("Decode");
                                index = ((IDAInfoTimeLine)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_LsmSerialNum:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDALsmSerialNum("Decode");
                                IDALsmSerialNum l_iLsmSerialNum1 = (IDALsmSerialNum)l_oObjet[l_iObjectIndex];
                                byte[] l_iLsmSerialNum2 = new byte[2];
                                l_iLsmSerialNum2[0] = l_aByteRaw[index++];
                                l_iLsmSerialNum2[1] = l_aByteRaw[index++];
                                l_iLsmSerialNum1.FromByte(l_iLsmSerialNum2);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_IDLSM:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIDLSM("Decode");
                                IDAIDLSM l_iCIDLSM = (IDAIDLSM)l_oObjet[l_iObjectIndex];
                                byte[] l_iCIDLSM1 = new byte[2];
                                l_iCIDLSM1[0] = l_aByteRaw[index++];
                                l_iCIDLSM1[1] = l_aByteRaw[index++];
                                l_iCIDLSM.FromByte(l_iCIDLSM1);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_IDLSMEx:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIDLSMEx("Decode");
                                IDAIDLSMEx l_iCIDLSMEx = (IDAIDLSMEx)l_oObjet[l_iObjectIndex];
                                byte[] l_iCIDLSMEx1 = new byte[4];
                                l_iCIDLSMEx1[0] = l_aByteRaw[index++];
                                l_iCIDLSMEx1[1] = l_aByteRaw[index++];
                                l_iCIDLSMEx1[2] = l_aByteRaw[index++];
                                l_iCIDLSMEx1[3] = l_aByteRaw[index++];
                                l_iCIDLSMEx.FromByte(l_iCIDLSMEx1);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CIDAMulticamStatut:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAMulticamStatut("Decode");
                                IDAMulticamStatut l_iCIDLSMEx2 = (IDAMulticamStatut)l_oObjet[l_iObjectIndex];
                                byte[] l_iCIDLSMEx3 = new byte[1];
                                l_iCIDLSMEx3[0] = l_aByteRaw[index++];
                                l_iCIDLSMEx2.FromByte(l_iCIDLSMEx3);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CIDAMulticamCapacity:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAMulticamCapacity("Decode");
                                ((IDAMulticamCapacity)l_oObjet[l_iObjectIndex]).FieldSelector = l_fieldSelector.FieldSelector;
                                index = ((IDAMulticamCapacity)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_PlayListList:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAPlaylistList("Decode");
                                index = ((IDAPlaylistList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_PlayListItem:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("Decode");
                                ((IDAIpdBasedPlaylistItem)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDAIpdBasedPlaylistItem)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_PlaylistElem:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem("Decode");
                                ((IDAIpdBasedPlaylistElem)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDAIpdBasedPlaylistElem)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_PlaylistTag:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpdBasedPlaylistTag("Decode");
                                ((IDAIpdBasedPlaylistTag)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDAIpdBasedPlaylistTag)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Playlists:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAPlaylists("Decode");
                                ((IDAPlaylists)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDAPlaylists)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_PlayListIpCLIENT:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("Decode");
                                ((IDAIpdBasedPlaylistItem)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDAIpdBasedPlaylistItem)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineList:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineList("Decode");
                                index = ((IDATimelineList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Timeline:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimeline("Decode");
                                ((IDATimeline)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimeline)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Timelines:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelines("Decode");
                                ((IDATimelines)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelines)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineElem:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineElem("Decode");
                                ((IDATimelineElem)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineElem)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineArg("Decode");
                                ((IDATimelineArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineConfigArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineConfigArg("Decode");
                                ((IDATimelineConfigArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineConfigArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineInfoCopy:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineInfoCopy("Decode");
                                ((IDATimelineInfoCopy)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineInfoCopy)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineConvertPlaylist:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineConvertPlaylistArg("Decode");
                                ((IDATimelineConvertPlaylistArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineConvertPlaylistArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineInsertArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineInsertArg("Decode");
                                ((IDATimelineInsertArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineInsertArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineInsertAirEditArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineInsertAirEditArg("Decode");
                                ((IDATimelineInsertAirEditArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineInsertAirEditArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineDeleteArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineDeleteArg("Decode");
                                ((IDATimelineDeleteArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineDeleteArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineCutArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineCutArg("Decode");
                                ((IDATimelineCutArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineCutArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineExtendArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineExtendArg("Decode");
                                ((IDATimelineExtendArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineExtendArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineMoveArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineMoveArg("Decode");
                                ((IDATimelineMoveArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineMoveArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineSlipArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineSlipArg("Decode");
                                ((IDATimelineSlipArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineSlipArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineSlideArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineSlideArg("Decode");
                                ((IDATimelineSlideArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineSlideArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineReplaceArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineReplaceArg("Decode");
                                ((IDATimelineReplaceArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineReplaceArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineEffectArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineEffectArg("Decode");
                                ((IDATimelineEffectArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineEffectArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineSpeedArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineSpeedArg("Decode");
                                ((IDATimelineSpeedArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineSpeedArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineTagArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineTagArg("Decode");
                                ((IDATimelineTagArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineTagArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineNotify:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineNotify("Decode");
                                ((IDATimelineNotify)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineNotify)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineNotifyList:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineNotifyList("Decode");
                                ((IDATimelineNotifyList)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineNotifyList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineGCNotify:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineGCNotify("Decode");
                                ((IDATimelineGCNotify)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineGCNotify)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelinePullNotify:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelinePullNotify("Decode");
                                ((IDATimelinePullNotify)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelinePullNotify)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineMergeArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineMergeArg("Decode");
                                ((IDATimelineMergeArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineMergeArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineCommitArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineCommitArg("Decode");
                                ((IDATimelineCommitArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineCommitArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineGCArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineGrowingClipArg("Decode");
                                ((IDATimelineGrowingClipArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineGrowingClipArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelinePullArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelinePullArg("Decode");
                                ((IDATimelinePullArg)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelinePullArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_TimelineStatus:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATimelineStatus("Decode");
                                ((IDATimelineStatus)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDATimelineStatus)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CInfoDB:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoDB("Decode");
                                ((IDAInfoDB)l_oObjet[l_iObjectIndex]).FieldSelector[0] = l_fieldSelector.FieldSelector[0];
                                index = ((IDAInfoDB)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Clip_V1:
                            case IpdpEncoderType.Ipdp_Clip_V2:
                            case IpdpEncoderType.Ipdp_Clip_V3:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAClip("Decode");
                                ((IDAClip)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                index = ((IDAClip)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Clips:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAClips("Decode");
                                index = ((IDAClips)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_InfoPlayers:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoPlayers("Decode");
                                if (l_fieldSelector != null)
                                    ((IDAInfoPlayers)l_oObjet[l_iObjectIndex]).FieldSelector = l_fieldSelector.FieldSelector;
                                else
                                {
                                    ((IDAInfoPlayers)l_oObjet[l_iObjectIndex]).FieldSelector = new byte[9];
                                    ((IDAInfoPlayers)l_oObjet[l_iObjectIndex]).FieldSelector[0] = (byte)l_oObjet[0];
                                }
                                index = ((IDAInfoPlayers)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_VtrsInfo:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAVtrInfos("Decode");
                                index = ((IDAVtrInfos)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_CTakeInfos:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATakeInfos("Decode");
                                ((IDATakeInfos)l_oObjet[l_iObjectIndex]).FieldSelector[0] = Convert.ToByte(l_oObjet[l_iObjectIndex - 1]); // Same as the Player FlieldSelecor
                                index = ((IDATakeInfos)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_PlayerAudioOutputLevels:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAPlayerAudioOutputLevels("Decode");
                                ((IDAPlayerAudioOutputLevels)l_oObjet[l_iObjectIndex]).FieldSelector = l_fieldSelector.FieldSelector;
                                index = ((IDAPlayerAudioOutputLevels)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_InfoRecorders:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoRecorders("Decode");
                                if (l_fieldSelector != null)
                                    ((IDAInfoRecorders)l_oObjet[l_iObjectIndex]).FieldSelector = l_fieldSelector.FieldSelector;
                                else
                                {
                                    ((IDAInfoRecorders)l_oObjet[l_iObjectIndex]).FieldSelector = new byte[3];
                                    ((IDAInfoRecorders)l_oObjet[l_iObjectIndex]).FieldSelector[0] = (byte)l_oObjet[0];
                                    ((IDAInfoRecorders)l_oObjet[l_iObjectIndex]).FieldSelector[1] = 0;
                                    ((IDAInfoRecorders)l_oObjet[l_iObjectIndex]).FieldSelector[2] = 255;
                                }
                                index = ((IDAInfoRecorders)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_RecorderAudioOutputLevels:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDARecorderAudioOutputLevels("Decode");
                                ((IDARecorderAudioOutputLevels)l_oObjet[l_iObjectIndex]).FieldSelector = l_fieldSelector.FieldSelector;
                                index = ((IDARecorderAudioOutputLevels)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CIDARecEvent:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDARecEvent("Decode");
                                index = ((IDARecEvent)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_XTServerConfigInfo:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAXtServerConfigInfo("Decode");
                                index = ((IDAXtServerConfigInfo)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_XTServerConfigList:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAXtServerConfigList("Decode");
                                index = ((IDAXtServerConfigList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_CClipSummaryTrsfrt:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAClipSummaryTrsfrt("Decode");
                                index = ((IDAClipSummaryTrsfrt)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_PlayModule:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAPlayModule("Decode");
                                ((IDAPlayModule)l_oObjet[l_iObjectIndex]).FieldSelector[0] = (byte)l_oObjet[l_iObjectIndex - 1];
                                index = ((IDAPlayModule)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Config_XT:
                                {
                                    IDAConfig l_conf_xt = DAFactory.Instance.CreateIDAConfig("Decode");
                                    ReturnCodeGeneric<Int32> l_i32Result = l_conf_xt.FromByte(index, DAStatic.Instance.IDAConfigStatic.ConfigTags.Length, l_aByteRaw, true);
                                    if (l_i32Result)
                                    {
                                        l_oObjet[l_iObjectIndex] = l_conf_xt;
                                        index = l_i32Result.ReturnValue;
                                        l_iObjectIndex++;
                                        break;
                                    }
                                    else
                                    {
                                        l_eReturnCode.ReturnCode = (ReturnCode)l_i32Result;
                                        return l_eReturnCode;
                                    }
                                }
                            case IpdpEncoderType.Ipdp_Config_IP:
                                {
                                    IDAConfig l_conf_ip = DAFactory.Instance.CreateIDAConfig("Decode");
                                    ReturnCodeGeneric<Int32> l_i32Result = l_conf_ip.FromByte(index, DAStatic.Instance.IDAConfigStatic.ConfigTags.Length, l_aByteRaw, false);
                                    if (l_i32Result)
                                    {
                                        l_oObjet[l_iObjectIndex] = l_conf_ip;
                                        index = l_i32Result.ReturnValue;
                                        l_iObjectIndex++;
                                        break;
                                    }
                                    else
                                    {
                                        l_eReturnCode.ReturnCode = (ReturnCode)l_i32Result;
                                        return l_eReturnCode;
                                    }
                                }

                            case IpdpEncoderType.Ipdp_ConfigNotify_XT:
                                {
                                    IDAConfigNotify l_confno_xt = DAFactory.Instance.CreateIDAConfigNotify("Decode");
                                    ReturnCodeGeneric<Int32> l_i32Result = l_confno_xt.FromByte(index, l_aByteRaw);
                                    if (l_i32Result)
                                    {
                                        l_oObjet[l_iObjectIndex] = l_confno_xt;
                                        l_iObjectIndex++;
                                        index = l_i32Result.ReturnValue;
                                        break;
                                    }
                                    else
                                    {
                                        l_eReturnCode.ReturnCode = (ReturnCode)l_i32Result;
                                        return l_eReturnCode;
                                    }
                                }
                            case IpdpEncoderType.Ipdp_ConfigNotify_IP:
                                {
                                    IDAConfig l_confno_ip = DAFactory.Instance.CreateIDAConfig("Decode");
                                    ReturnCodeGeneric<Int32> l_i32Result = l_confno_ip.FromByte(index, l_aByteRaw, false);
                                    if (l_i32Result)
                                    {
                                        l_oObjet[l_iObjectIndex] = l_confno_ip;
                                        l_iObjectIndex++;
                                        index = l_i32Result.ReturnValue;
                                        break;
                                    }
                                    else
                                    {
                                        l_eReturnCode.ReturnCode = (ReturnCode)l_i32Result;
                                        return l_eReturnCode;
                                    }
                                }

                            case IpdpEncoderType.Ipdp_CInfoNet:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoNet("Decode");
                                if (l_fieldSelector != null)
                                    ((IDAInfoNet)l_oObjet[l_iObjectIndex]).FieldSelector[0] = l_fieldSelector.FieldSelector[0];
                                index = ((IDAInfoNet)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_CNetInfoMachine:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDANetInfoMachine("Decode");
                                index = ((IDANetInfoMachine)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CIPDirectorZalneVels:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIPDirectorZalneVels("Decode");
                                if (FieldSelectorFound)
                                {
                                    ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[0] = l_fieldSelector.FieldSelector[0];
                                    ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[1] = l_fieldSelector.FieldSelector[1];
                                }
                                else
                                {
                                    ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[0] = l_fieldSelector.FieldSelector[1];
                                    ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[1] = l_fieldSelector.FieldSelector[0];
                                }
                                ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[2] = l_fieldSelector.FieldSelector[5];
                                ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[3] = l_fieldSelector.FieldSelector[4];
                                ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[4] = l_fieldSelector.FieldSelector[3];
                                ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FieldSelector[5] = l_fieldSelector.FieldSelector[2];
                                index = ((IDAIPDirectorZalneVels)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CRemoveElems:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDARemoveElems("Decode");
                                index = ((IDARemoveElems)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CRemoveElemsLsm:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDARemoveElemsLsm("Decode");
                                index = ((IDARemoveElemsLsm)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CInfoGPIIns:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoGPIIns("Decode");
                                ((IDAInfoGPIIns)l_oObjet[l_iObjectIndex]).FieldSelector[0] = l_fieldSelector.FieldSelector[0];
                                index = ((IDAInfoGPIIns)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_CInfoGPIOuts:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoGPIOuts("Decode");
                                ((IDAInfoGPIOuts)l_oObjet[l_iObjectIndex]).FieldSelector[0] = l_fieldSelector.FieldSelector[0];
                                index = ((IDAInfoGPIOuts)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_ZalneVelLoaded:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAInfoLoadedChannels("Decode");
                                index = ((IDAInfoLoadedChannels)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                continue;
                            case IpdpEncoderType.Ipdp_CInfosPLOSD:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAPLOSDConfig("Decode");
                                index = ((IDAPLOSDConfig)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Cdm2AvhStatus:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDACdm2AvhStatus("Decode");
                                index = ((IDACdm2AvhStatus)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Cdm2EncoderStatus:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDACdm2EncoderStatus("Decode");
                                index = ((IDACdm2EncoderStatus)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_Cdm2ServerStatus:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDACdm2ServerStatus("Decode");
                                index = ((IDACdm2ServerStatus)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_SdtiNetworkDatas:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDASdtiNetworkDatas("Decode");
                                index = ((IDASdtiNetworkDatas)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                continue;
                            case IpdpEncoderType.Ipdp_MulticamInformation:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAMulticamInformation("Decode");
                                index = ((IDAMulticamInformation)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                continue;
                            case IpdpEncoderType.Ipdp_TargetJobProgressInfos:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATargetJobProgressInfos("Decode");
                                index = ((IDATargetJobProgressInfos)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_aTargetHistoryJob:
                                {
                                    IDATargetHistoryJobs IPDpTargetHistoryJobs = DAFactory.Instance.CreateIDATargetHistoryJobs("Decode");
                                    index = IPDpTargetHistoryJobs.FromByte(index, l_aByteRaw);
                                    l_oObjet[l_iObjectIndex] = IPDpTargetHistoryJobs.TargetHistoryJobList;
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_TargetHistoryJob:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDATargetHistoryJob("Decode");
                                index = ((IDATargetHistoryJob)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_XMLUnitWarnings:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAXMLUnitWarnings("Decode");
                                index = ((IDAXMLUnitWarnings)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_LogEventArg:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDALogEventArg("Decode");
                                index = ((IDALogEventArg)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                continue;
                            case IpdpEncoderType.Ipdp_Bin:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDABin("Decode");
                                    index = ((IDABin)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_DCProduction:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDADC_Production("Decode");
                                    index = ((IDADC_Production)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_DCTakeSBTInfo:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDADCTakeSBTInfo("Decode");
                                    index = ((IDADCTakeSBTInfo)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_DCTake:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDADC_Take("Decode");
                                    index = ((IDADC_Take)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_DCSettings:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDADC_Settings("Decode");
                                    index = ((IDADC_Settings)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_Directory:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDADirectory("Decode");
                                    index = ((IDADirectory)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_Logsheet:
                                try
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDALogsheet("Decode");
                                    index = ((IDALogsheet)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                                catch (Exception exp)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
#if DEBUG
                                    throw (exp);
#else
                                    throw;
#endif
                                }
                                break;
                            case IpdpEncoderType.Ipdp_PlaylistTagList:
                                {
                                    l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAPlaylistTagList("Decode");
                                    ((IDAPlaylistTagList)l_oObjet[l_iObjectIndex]).CodageStyle = (DACodageStyle)l_cType.Version;
                                    index = ((IDAPlaylistTagList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_Keyword:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAKeyword("Decode");
                                index = ((IDAKeyword)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_DateTime:
                                {
                                    byte[] l_64Bit = new byte[8];
                                    l_64Bit[0] = l_aByteRaw[index + 0];
                                    l_64Bit[1] = l_aByteRaw[index + 1];
                                    l_64Bit[2] = l_aByteRaw[index + 2];
                                    l_64Bit[3] = l_aByteRaw[index + 3];
                                    l_64Bit[4] = l_aByteRaw[index + 4];
                                    l_64Bit[5] = l_aByteRaw[index + 5];
                                    l_64Bit[6] = l_aByteRaw[index + 6];
                                    l_64Bit[7] = l_aByteRaw[index + 7];
                                    Int64 l_iDateValue = l_64Bit.IPD_ToInt64();
                                    index += 8;
                                    l_oObjet[l_iObjectIndex] = new DateTime(l_iDateValue);
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_Boolean:
                                {
                                    bool l_bValue = false;

                                    if (l_aByteRaw[index] == 1)
                                        l_bValue = true;
                                    else
                                        l_bValue = false;
                                    index++;
                                    l_oObjet[l_iObjectIndex] = l_bValue;
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_GridElementType:
                                {
                                    CIPRemoteConstants.GridElementType l_eValue = (CIPRemoteConstants.GridElementType)(l_aByteRaw[index]);
                                    index++;
                                    l_oObjet[l_iObjectIndex] = l_eValue;
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_LogicBinRulesFilter:
                                {
                                    LogicBinRulesFilter l_eValue = (LogicBinRulesFilter)(l_aByteRaw[index]);
                                    index++;
                                    l_oObjet[l_iObjectIndex] = l_eValue;
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_AssetUpdatedInfoList:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAAssetUpdatedInfoList("Decode");
                                index = ((IDAAssetUpdatedInfoList)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            case IpdpEncoderType.Ipdp_aString:
                                {
                                    byte[] l_32Bit = new byte[4];//taille d'un uint
                                    l_32Bit[0] = l_aByteRaw[index + 0];
                                    l_32Bit[1] = l_aByteRaw[index + 1];
                                    l_32Bit[2] = l_aByteRaw[index + 2];
                                    l_32Bit[3] = l_aByteRaw[index + 3];
                                    Int32 l_iNbElement = l_32Bit.IPD_ToInt32();
                                    index += 4;

                                    CheckRemainingBytes(l_aByteRaw, index, l_iNbElement, 1);
                                    l_oObjet[l_iObjectIndex] = new String[l_iNbElement];
                                    for (int i = 0; i < ((String[])l_oObjet[l_iObjectIndex]).Length; i++)
                                    {
                                        string l_Str = "";
                                        index = l_aByteRaw.IPD_ToString(index, out l_Str);
                                        ((String[])l_oObjet[l_iObjectIndex])[i] = l_Str;
                                    }
                                    l_iObjectIndex++;
                                    break;
                                }

                            case IpdpEncoderType.Ipdp_Guid:
                                {
                                    byte[] l_aGuidArray = new byte[16];//taille d'un Guid
                                    Array.Copy(l_aByteRaw, index, l_aGuidArray, 0, 16);
                                    Guid l_Guid = new Guid(l_aGuidArray);
                                    l_oObjet[l_iObjectIndex] = l_Guid;
                                    index += 16;
                                    l_iObjectIndex++;
                                    break;
                                }

                            case IpdpEncoderType.Ipdp_aGuid:
                                {
                                    byte[] l_32Bit = new byte[4];//taille d'un uint
                                    l_32Bit[0] = l_aByteRaw[index + 0];
                                    l_32Bit[1] = l_aByteRaw[index + 1];
                                    l_32Bit[2] = l_aByteRaw[index + 2];
                                    l_32Bit[3] = l_aByteRaw[index + 3];
                                    Int32 l_iNbElement = l_32Bit.IPD_ToInt32();
                                    index += 4;

                                    CheckRemainingBytes(l_aByteRaw, index, l_iNbElement, 16);
                                    Guid[] l_aRetour = new Guid[l_iNbElement];
                                    if (l_iNbElement > 0)
                                    {
                                        for (Int32 i = 0; i < l_iNbElement; i++)
                                        {
                                            byte[] l_aGuidArray = new byte[16];
                                            Array.Copy(l_aByteRaw, index, l_aGuidArray, 0, 16);
                                            l_aRetour[i] = new Guid(l_aGuidArray);
                                            index += 16;
                                        }
                                    }
                                    l_oObjet[l_iObjectIndex] = l_aRetour;
                                    l_iObjectIndex++;
                                    break;
                                }


                            case IpdpEncoderType.Ipdp_IpdBasedPlaylistItem:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("Decode");
                                index = ((IDAIpdBasedPlaylistItem)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_IpdBasedPlaylistElemTree:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAIpdBasedPlaylistElemTree("Decode", 0, false);
                                index = ((IDANestedSetTree<IDAIpdBasedPlaylistElem>)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_XTBasedPlaylistItem:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAXTBasedPlaylist("Decode");
                                index = ((IDAXTBasedPlaylist)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_XTBasedPlaylistElem:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAXTBasedPlaylistElem("Decode");
                                index = ((IDAXTBasedPlaylistElem)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_XTBasePlaylistTag:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDAXTBasedPlaylistTag("Decode");
                                index = ((IDAXTBasedPlaylistTag)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;

                            case IpdpEncoderType.Ipdp_aPlaylistElem:
                                {
                                    byte[] l_32Bit = new byte[4];//taille d'un uint
                                    l_32Bit[0] = l_aByteRaw[index + 0];
                                    l_32Bit[1] = l_aByteRaw[index + 1];
                                    l_32Bit[2] = l_aByteRaw[index + 2];
                                    l_32Bit[3] = l_aByteRaw[index + 3];
                                    Int32 l_iNbElement = l_32Bit.IPD_ToInt32();
                                    index += 4;

                                    CheckRemainingBytes(l_aByteRaw, index, l_iNbElement, 1);
                                    IDAIpdBasedPlaylistElem[] l_aRetour = new IDAIpdBasedPlaylistElem[l_iNbElement];
                                    if (l_iNbElement > 0)
                                    {
                                        for (Int32 i = 0; i < l_iNbElement; i++)
                                        {
                                            l_aRetour[i] = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem("Decode");
                                            ((IDAIpdBasedPlaylistElem)l_aRetour[i]).CodageStyle = (DACodageStyle)l_cType.Version;
                                            index = ((IDAIpdBasedPlaylistElem)l_aRetour[i]).FromByte(index, l_aByteRaw);
                                        }
                                    }
                                    l_oObjet[l_iObjectIndex] = l_aRetour;
                                    l_iObjectIndex++;
                                    break;
                                }
                            case IpdpEncoderType.Ipdp_OCRecStatus:
                                l_oObjet[l_iObjectIndex] = DAFactory.Instance.CreateIDACydaRiaRecStatus("Decode");
                                index = ((IDACydaRiaRecStatus)l_oObjet[l_iObjectIndex]).FromByte(index, l_aByteRaw);
                                l_iObjectIndex++;
                                break;
                            default:
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Decode for type " + l_cType.TypeData.ToString() + " not define");
                                break;
                        }
                    }
                    if (l_fieldSelector != null)
                    {
                        l_oObjet[l_iObjectIndex] = l_fieldSelector;
                        l_iObjectIndex++;
                    }
                    l_eReturnCode.ReturnValue = l_oObjet;
                    l_eReturnCode.ReturnCode = ReturnCode.OK;
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                    l_eReturnCode.ReturnCode = ReturnCode.IPDP_ERROR_WHILE_DECODING;
                }
            }
            return l_eReturnCode;
        }
        #endregion

        private static void CheckRemainingBytes(byte[] _aByteRaw, Int32 _index, Int32 _count, Int32 _elementSize)
        {
            if (_count < 0 || (Int64)_count * _elementSize > (Int64)_aByteRaw.Length - _index)
                throw new ArgumentOutOfRangeException("_count", "Element count exceeds the remaining data");
        }

        #region Conversion Protocol Socket
        public static LogicSocketStaticType ConvertSocketStaticType(InfraSocketStaticType infraSocketStaticType)
        {
            switch (infraSocketStaticType)
            {
                case InfraSocketStaticType.Undefined:
                    return LogicSocketStaticType.None;
                case InfraSocketStaticType.SynchroDB:
                    return LogicSocketStaticType.Database;
                case InfraSocketStaticType.AppRecorder:
                    return LogicSocketStaticType.AppRecorder;
                case InfraSocketStaticType.AppPlayer:
                    return LogicSocketStaticType.AppPlayer;
                case InfraSocketStaticType.AppData:
                    return LogicSocketStaticType.AppData;
                case InfraSocketStaticType.AppConfigurator:
                    return LogicSocketStaticType.AppConfigurator;
                case InfraSocketStaticType.AppControlPanel:
                    return LogicSocketStaticType.AppControlPanel;
                case InfraSocketStaticType.AppTimeline:
                    return LogicSocketStaticType.AppTimeline;
                case InfraSocketStaticType.IPBrowse:
                    return LogicSocketStaticType.AppBrowser;
                case InfraSocketStaticType.IPWSService:
                    return LogicSocketStaticType.AppWebService;
                case InfraSocketStaticType.AppTrsfrt:
                    return LogicSocketStaticType.AppTrsfrt;
                case InfraSocketStaticType.AppConform:
                    return LogicSocketStaticType.AppConform;
                default:
                    // The other roles carry the same value in both enums.
                    return (LogicSocketStaticType)infraSocketStaticType;
            }
        }


        public static InfraSocketStaticType ConvertSocketStaticType(LogicSocketStaticType logicSocketStaticType)
        {
            switch (logicSocketStaticType)
            {
                case LogicSocketStaticType.None:
                    return InfraSocketStaticType.Undefined;
                case LogicSocketStaticType.Database:
                    return InfraSocketStaticType.SynchroDB;
                case LogicSocketStaticType.AppRecorder:
                    return InfraSocketStaticType.AppRecorder;
                case LogicSocketStaticType.AppPlayer:
                    return InfraSocketStaticType.AppPlayer;
                case LogicSocketStaticType.AppData:
                    return InfraSocketStaticType.AppData;
                case LogicSocketStaticType.AppConfigurator:
                    return InfraSocketStaticType.AppConfigurator;
                case LogicSocketStaticType.AppControlPanel:
                    return InfraSocketStaticType.AppControlPanel;
                case LogicSocketStaticType.AppTimeline:
                    return InfraSocketStaticType.AppTimeline;
                case LogicSocketStaticType.AppBrowser:
                    return InfraSocketStaticType.IPBrowse;
                case LogicSocketStaticType.AppWebService:
                    return InfraSocketStaticType.IPWSService;
                case LogicSocketStaticType.AppTrsfrt:
                    return InfraSocketStaticType.AppTrsfrt;
                case LogicSocketStaticType.AppConform:
                    return InfraSocketStaticType.AppConform;
                default:
                    return (InfraSocketStaticType)logicSocketStaticType;
            }
        }
        #endregion
    }
}
