/*
 * Defines the record for one clip as plain get/set properties: TimeCode points (TCIn, TCOut,
 * LimitIn, LimitOut, Duration and two source timecodes), uint BorneIn and BorneOut, several
 * identifiers, and mode, storage, machine and channel values typed by CIPRemoteConstants enums.
 * The interface enforces no ranges and no relations between any of these, so callers can set them
 * in any order.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTimelineClipInfo
    {
        /// <summary>
        /// BorneIn and BorneOut are uint values, while TCIn and TCOut are TimeCode, so the two
        /// pairs are stored separately and nothing here keeps them consistent.
        /// </summary>
        uint BorneIn { get; set; }
        uint BorneOut { get; set; }
        string ClipLouthID { get; set; }
        int ClipProtectIn { get; set; }
        byte DiffStatus { get; set; }
        string DisplayLSMKey { get; set; }
        TimeCode Duration { get; set; }
        int Id { get; set; }
        bool IsInJobResoreList { get; set; }
        TimeCode LimitIn { get; set; }
        TimeCode LimitOut { get; set; }
        short LsmID { get; set; }
        uint LsmSerialNum { get; set; }
        int MediaItemID { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        int MSListID { get; set; }
        string Name { get; set; }
        CIPRemoteConstants.AssetItemSLSMType NbChannelAV { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }
        CIPRemoteConstants.StorageType StorageType { get; set; }
        TimeCode TCIn { get; set; }
        TimeCode TCOut { get; set; }
        TimeCode TCSourceTOD { get; set; }
        TimeCode TCSourceUSR { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        CIPRemoteConstants.TypeMachine TypeMachine { get; set; }
        string VarID { get; set; }
        byte VideoFormat { get; set; }
        byte XFileStatus { get; set; }
        bool IsLight { get; set; }
    }
}
