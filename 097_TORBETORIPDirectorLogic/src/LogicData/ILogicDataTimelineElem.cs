using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicPreference;
using ExtensionMethods;
using TORBETOR.IPDirector.Utilities;
using TORBETOR.IPDirector.Logic.LogicCpu;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interfaces

    /// <summary>
    /// This structure is used to store the timeline elements received from an LSM.
    /// </summary>
    internal interface ILogicDataTimelineElem
    {
        #region methods

        /// <summary>
        /// Clone returns a ReturnCodeGeneric wrapper, so callers must check the result rather than
        /// assume a copy.
        /// </summary>
        ReturnCodeGeneric<ILogicDataTimelineElem> Clone();

        #endregion

        #region properties

        DataPrimitif<ushort> AudioTracks { get; }

        DataPrimitif<bool> Black { get; }

        DataPrimitif<int> ClipID { get; }

        /// <summary>
        /// ClipLimitIn and ClipLimitOut sit beside ClipTCIn and ClipTCOut as a separate pair of
        /// timecodes.
        /// </summary>
        DataObject<TimeCode> ClipLimitIn { get; }

        DataObject<TimeCode> ClipLimitOut { get; }

        DataPrimitif<string> ClipLouthID { get; }

        DataPrimitif<string> ClipName { get; }

        DataPrimitif<int> ClipProtectIn { get; }

        DataObject<TimeCode> ClipTCIn { get; }

        DataObject<TimeCode> ClipTCOut { get; }

        DataPrimitif<byte> DiffStatus { get; }

        DataPrimitif<ushort> EffectDuration { get; }

        DataPrimitif<ushort> EffectPos { get; }

        DataPrimitif<byte> EffectType { get; }

        DataPrimitif<string> ElemLabel { get; }

        DataPrimitif<uint> FieldShortIn { get; }

        DataPrimitif<uint> FieldShortOut { get; }

        DataPrimitif<byte> FreezeMode { get; }

        DataPrimitif<int> ID { get; }

        DataPrimitif<uint> IRQDuration { get; }

        DataPrimitif<uint> IRQIn { get; }

        DataPrimitif<bool> IsInJobRestoreList { get; }

        /// <summary>
        /// Locators and each tag list below are settable lists of ILogicDataTimelineTag, each kept
        /// separately for this element.
        /// </summary>
        List<ILogicDataTimelineTag> Locators { get; set; }

        DataPrimitif<uint> LsmElemNum { get; }

        DataPrimitif<string> LsmID { get; }

        DataPrimitif<uint> LsmSerialNum { get; }

        DataPrimitif<ushort> LsmTimeLineNum { get; }

        DataPrimitif<ushort> LsmTrackNum { get; }

        DataPrimitif<int> MediaItemID { get; }

        DataPrimitif<int> MSListID { get; }

        DataPrimitif<byte> Muted { get; }

        /// <summary>
        /// Typed as AssetItemSLSMType but stored as a byte.
        /// </summary>
        DataEnum<AssetItemSLSMType, byte> NbChannelAV { get; }

        DataPrimitif<ushort> PercentageCopiing { get; }

        DataPrimitif<ushort> SourceTracks { get; }

        /// <summary>
        /// Speed is held as a signed SpeedN over an unsigned SpeedD; only SpeedN can carry a sign.
        /// </summary>
        DataPrimitif<ushort> SpeedD { get; }

        DataPrimitif<short> SpeedN { get; }

        /// <summary>
        /// SQLStatus is wrapped as an enum stored as a byte.
        /// </summary>
        DataEnum<SQLStatus, byte> SQLStatus { get; }

        DataPrimitif<ushort> Status { get; }

        DataPrimitif<uint> Synchro { get; }

        DataPrimitif<string> SynchronizeGUID { get; }

        List<ILogicDataTimelineTag> TagsEffectGPI { get; set; }

        List<ILogicDataTimelineTag> TagsGPI { get; set; }

        DataPrimitif<ushort> TagSize { get; }

        List<ILogicDataTimelineTag> TagsLevelIn { get; set; }

        List<ILogicDataTimelineTag> TagsLevelOut { get; set; }

        List<ILogicDataTimelineTag> TagsSwap { get; set; }

        DataObject<TimeCode> TCIn { get; }

        DataObject<TimeCode> TCOut { get; }

        DataObject<TimeCode> TCSourceTOD { get; }

        DataObject<TimeCode> TCSourceUSR { get; }

        /// <summary>
        /// Typed as TC_PRIMARY and stored as a byte.
        /// </summary>
        DataEnum<TC_PRIMARY, byte> TcTypeTransmitted { get; }

        DataPrimitif<int> TimelineTrackID { get; }

        DataPrimitif<byte> TLVersion { get; }

        /// <summary>
        /// Back reference to the owning track, settable so an element can be attached to a track.
        /// </summary>
        ILogicDataTimelineTrack Track { get; set; }

        /// <summary>
        /// Settable plain value, not wrapped like the other fields.
        /// </summary>
        TypeMachine TypeMachine { get; set; }

        /// <summary>
        /// To know if we use the Clipname : if true, the ClipName is displayed as the media name, else it is the source name.
        /// </summary>
        DataPrimitif<bool> UseClipName { get; }

        /// <summary>
        /// User type for Grass Valley wind.
        /// </summary>
        DataPrimitif<byte> UserType { get; }

        /// <summary>
        /// Variation ID
        /// </summary>
        DataPrimitif<string> VarID { get; }

        DataPrimitif<byte> VideoFormat { get; }

        /// <summary>
        /// Display colours, settable directly rather than through data wrappers.
        /// </summary>
        Color ForeColor { get; set; }

        Color BackColor { get; set; }

        #endregion
    }

    #endregion
}
