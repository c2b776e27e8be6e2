/*
 * Settable description of one clip on a timeline: bounds and limits, TimeCode in, out and
 * duration, source time codes, LSM identity, media and list ids, and enum-typed mode, type,
 * storage type, primary TC type and NbChannelAV.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimelineClipInfo
    {
        // Properties ----------------------------------
        UInt32      BorneIn                     { get; set; }
        /// <summary>
        /// BorneIn and BorneOut are UInt32 values, while LimitIn, LimitOut, TCIn and TCOut are
        /// TimeCode values; any conversion between the two forms happens in the implementer.
        /// </summary>
        UInt32      BorneOut                    { get; set; }
        string      ClipLouthID                 { get; set; }
        int         ClipProtectIn               { get; set; }
        byte        DiffStatus                  { get; set; }
        string      DisplayLSMKey               { get; set; }
        /// <summary>
        /// A TimeCode of its own that is not derived from TCIn and TCOut here, so setting one does
        /// not update the others.
        /// </summary>
        TimeCode    Duration                    { get; set; }
        int         Id                          { get; set; }
        Boolean     IsInJobResoreList           { get; set; }
        TimeCode    LimitIn                     { get; set; }
        TimeCode    LimitOut                    { get; set; }
        short       LsmID                       { get; set; }
        /// <summary>
        /// UInt32, like the serial numbers in ICtrlStorage and ICtrlTargetHistoryJob, so it
        /// compares with them without conversion.
        /// </summary>
        UInt32      LsmSerialNum                { get; set; }
        int         MediaItemID                 { get; set; }
        CIPRemoteConstants.Mode Mode            { get; set; }
        Int32       MSListID                    { get; set; }
        String      Name                        { get; set; }
        CIPRemoteConstants.AssetItemSLSMType NbChannelAV	{ get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }

        CIPRemoteConstants.StorageType StorageType { get; set; }

        TimeCode    TCIn                        { get; set; }
        TimeCode    TCOut                       { get; set; }
        /// <summary>
        /// TCSourceTOD and TCSourceUSR are two separate TimeCode values; setting one leaves the
        /// other unchanged.
        /// </summary>
        TimeCode    TCSourceTOD                 { get; set; }
        TimeCode    TCSourceUSR                 { get; set; }
        CIPRemoteConstants.AssetItemType Type   { get; set; }
        CIPRemoteConstants.TypeMachine TypeMachine { get; set; }
        string      VarID                       { get; set; }
        /// <summary>
        /// A raw byte here, whereas ICtrlSourceCtrlSourceItem.VideoFormat is a
        /// CIPRemoteConstants.LSM_Video enum, so casting between them needs matching underlying
        /// values.
        /// </summary>
        byte        VideoFormat                 { get; set; }
        byte        XFileStatus                 { get; set; }
    }
}
