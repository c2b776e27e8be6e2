/*
 * Holds descriptive data for one clip on a timeline as plain auto-properties with no logic.
 * Nothing here checks the values against each other, such as TCIn against TCOut or LimitIn against
 * LimitOut; those rules belong to the callers.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TimelineClipInfo : ILogicTimelineClipInfo
    {
        #region Configurable Methods
        public uint BorneIn { get; set; }
        public uint BorneOut { get; set; }
        /// <summary>
        /// Until assigned, string properties are null, numbers 0 and flags false.
        /// </summary>
        public string ClipLouthID { get; set; }
        public int ClipProtectIn { get; set; }
        public byte DiffStatus { get; set; }
        public string DisplayLSMKey { get; set; }
        public TimeCode Duration { get; set; }
        public int Id { get; set; }
        public bool IsInJobResoreList { get; set; }
        public TimeCode LimitIn { get; set; }
        public TimeCode LimitOut { get; set; }
        public short LsmID { get; set; }
        public uint LsmSerialNum { get; set; }
        public int MediaItemID { get; set; }
        /// <summary>
        /// The enum-typed properties store CIPRemoteConstants values directly, not through the
        /// DataEnum wrappers that DataTimelineSourceItem uses, so setting one stores the value
        /// itself.
        /// </summary>
        public CIPRemoteConstants.Mode Mode { get; set; }
        public int MSListID { get; set; }
        public string Name { get; set; }
        public CIPRemoteConstants.AssetItemSLSMType NbChannelAV { get; set; }
        public CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }
        public CIPRemoteConstants.StorageType StorageType { get; set; }
        public TimeCode TCIn { get; set; }
        public TimeCode TCOut { get; set; }
        public TimeCode TCSourceTOD { get; set; }
        public TimeCode TCSourceUSR { get; set; }
        public CIPRemoteConstants.AssetItemType Type { get; set; }
        public CIPRemoteConstants.TypeMachine TypeMachine { get; set; }
        public string VarID { get; set; }
        public byte VideoFormat { get; set; }
        public byte XFileStatus { get; set; }
        public bool IsLight { get; set; }

        #endregion
    }
}
