using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Kind of a clip handed to the web service (ClipEnumConversionStatic and
    /// SourceEnumConversionStatic map DAwsClipType_V01 onto it).
    /// </summary>
    internal enum LogicwsClipType_V01
    {
        SubClip_V01 = 0,
        Subclip_V02 = 1,
        SubClip_OffSubMat_V01 = 2,
        SubClip_OnSubMat_V01 = 3,
        WsClipTypeVideoAndAudio = 4,
        WsClipTypeAnc = 5,
        WsClipTypePids = 6,
        WsClipTypeError = 7,
    }

    /// <summary>
    /// A clip as the web service sees it (BinManager.GetClipInBin).
    /// </summary>
    internal interface ILogicwsClip_V01
    {
        Guid ID { get; set; }
        Guid AssetID { get; set; }
        string Name { get; set; }
        uint LsmSerialNum { get; set; }
        string LsmID { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
        string MaterialID { get; set; }
        LogicwsClipType_V01 Type { get; set; }
    }

    /// <summary>
    /// A playlist as the web service sees it (BinManager.GetPlaylistInBin).
    /// </summary>
    internal interface ILogicwsPlaylist_V01
    {
        Guid ID { get; set; }
        string Name { get; set; }
        uint LsmSerialNum { get; set; }
        int LsmPlaylistNum { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
    }

    /// <summary>
    /// A timeline as the web service sees it (BinManager.GetTimelineInBin).
    /// </summary>
    internal interface ILogicwsTimeline_V01
    {
        Guid ID { get; set; }
        string Name { get; set; }
        string VarID { get; set; }
        uint LsmSerialNum { get; set; }
        string LsmTimelineNum { get; set; }
    }
}
