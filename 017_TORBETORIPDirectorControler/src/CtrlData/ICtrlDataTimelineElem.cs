/*
 * Describes one element placed on a timeline track, mostly as read-only wrapped values. These
 * cover its clip reference, clip and element timecodes, IRQ positions, effect and speed settings,
 * and status. Tags are held as ICtrlDataTimelineTag objects in separate lists by kind. Track
 * refers to an ICtrlDataTimelineTrack, the type whose Elems list holds elements. Display colours
 * and the expected LTC timecodes are plain settable values. Clone returns a copy wrapped in a
 * ReturnCodeGeneric result.
 */
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineElem
    {
        DataPrimitif<ushort> AudioTracks { get; }
        DataPrimitif<bool> Black { get; }
        DataPrimitif<int> ClipID { get; }
        /// <summary>
        /// ClipLimitIn/Out and ClipTCIn/Out are two separate timecode pairs for the clip;
        /// TCIn/TCOut further down form a third pair for the element itself.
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
        List<ICtrlDataTimelineTag> Locators { get; set; }
        DataPrimitif<uint> LsmElemNum { get; }
        DataPrimitif<string> LsmID { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<ushort> LsmTimeLineNum { get; }
        DataPrimitif<ushort> LsmTrackNum { get; }
        DataPrimitif<int> MediaItemID { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> Muted { get; }
        DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get; }
        DataPrimitif<ushort> PercentageCopiing { get; }
        DataPrimitif<ushort> SourceTracks { get; }
        /// <summary>
        /// Speed is split into a denominator SpeedD (unsigned) and a numerator SpeedN (signed
        /// short, so it can go below zero).
        /// </summary>
        DataPrimitif<ushort> SpeedD { get; }
        DataPrimitif<short> SpeedN { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        DataPrimitif<ushort> Status { get; }
        DataPrimitif<uint> Synchro { get; }
        DataPrimitif<string> SynchronizeGUID { get; }
        /// <summary>
        /// Each tag kind has its own settable list, so a whole list can be replaced at once without
        /// touching the others.
        /// </summary>
        List<ICtrlDataTimelineTag> TagsEffectGPI { get; set; }
        List<ICtrlDataTimelineTag> TagsGPI { get; set; }
        DataPrimitif<ushort> TagSize { get; }
        List<ICtrlDataTimelineTag> TagsLevelIn { get; set; }
        List<ICtrlDataTimelineTag> TagsLevelOut { get; set; }
        List<ICtrlDataTimelineTag> TagsSwap { get; set; }
        DataObject<TimeCode> TCIn { get; }
        DataObject<TimeCode> TCOut { get; }
        DataObject<TimeCode> TCSourceTOD { get; }
        DataObject<TimeCode> TCSourceUSR { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> TcTypeTransmitted { get; }
        DataPrimitif<int> TimelineTrackID { get; }
        DataPrimitif<byte> TLVersion { get; }
        ICtrlDataTimelineTrack Track { get; set; }
        /// <summary>
        /// Typed directly as the TypeMachine enum and settable, unlike the wrapped fields around
        /// it.
        /// </summary>
        CIPRemoteConstants.TypeMachine TypeMachine { get; set; }
        DataPrimitif<bool> UseClipName { get; }
        DataPrimitif<byte> UserType { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> VideoFormat { get; }

        /// <summary>
        /// These use System.Drawing colours, whereas ICtrlDataTimelineSettingsLocator uses
        /// System.Windows.Media.Color.
        /// </summary>
        Color ForeColor { get; set; }
        Color BackColor { get; set; }
        TimeCode ExpectedLTCIn { get; set; }
        TimeCode ExpectedLTCOut { get; set; }

        /// <summary>
        /// The copy is returned inside a ReturnCodeGeneric result, not directly, so the caller
        /// reads it from that result.
        /// </summary>
        ReturnCodeGeneric<ICtrlDataTimelineElem> Clone();
    }
}
