/*
 * Describes, as interfaces only, the input that each timeline editing action receives. Every
 * interface here extends ILogicActionParamsBase, so an action can take its parameters through that
 * shared base type and cast them to the specific interface it expects. None of them holds
 * behavior. Each is a set of read-write properties, so a caller fills the values before the action
 * runs, and anything holding the reference can still change them. The shared vocabulary comes from
 * the timeline logic namespace, such as the LogicModes enum, and from the data namespace for
 * timelines, elements and tags. Several interfaces repeat the same switches (SendCommand, Undoable
 * or ToUndo, MultipleCommand, WithBackup), and their spelling differs between interfaces, so code
 * that matches them by name must follow each one exactly.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using System.Collections.Generic;
using System.Drawing;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal interface ILogicClearInOutParams : ILogicActionParamsBase
    {
        bool In { get; set; }
    }

    internal interface ILogicDeleteSelectedTagsParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Type is a plain string rather than an enum such as LogicTagType, so the type system
        /// accepts any text and the reader has to check which values it supports.
        /// </summary>
        ILogicTleTagSelection[] List { get; set; }
        string Type { get; set; }
    }

    internal interface ILogicGotoLocatorParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Next and OnTLO are independent bools, so all four combinations can be set.
        /// </summary>
        bool Next { get; set; }
        bool OnTLO { get; set; }
    }

    internal interface ILogicLeaveTrimModeParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicMakeClipFromTimelineParams : ILogicActionParamsBase
    {
        ILogicTleReplaceSettings ReplaceSettings { get; set; }
        ILogicDataTimelineTleMakeClipInfo TleMakeClipInfo { get; set; }
    }

    internal interface ILogicMarkInAudioParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicMarkInParams : ILogicActionParamsBase
    {
        TimeCode Tc { get; set; }
    }

    internal interface ILogicMarkOutParams : ILogicActionParamsBase
    {
        TimeCode Tc { get; set; }
    }

    internal interface ILogicPerformCutAtTCParams : ILogicActionParamsBase
    {
        TimeCode Tc { get; set; }
    }

    internal interface ILogicPerformDeleteBetweenMarksForceModeParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Mode uses LogicModes, whose named values are OVERWRITE 1, INSERT 2, DEFAULT_MODE 3 and
        /// eRelativeMode 4. As a byte enum it can also hold any other byte value, so a reader
        /// cannot rely on only these four arriving.
        /// </summary>
        LogicModes Mode { get; set; }
    }

    internal interface ILogicPerformDeleteParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Bs is an array that may be null or empty, and the interface places no bound on its
        /// length.
        /// </summary>
        ILogicTleBlock[] Bs { get; set; }
        LogicModes InsertMode { get; set; }
    }

    internal interface ILogicPerformDeleteTagAudioLevelParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        ILogicDataTimelineTag[] Tags { get; set; }
    }

    internal interface ILogicPerformDeleteTagSwapParams : ILogicActionParamsBase
    {
        ILogicTleBlock[] Blocks { get; set; }
    }

    internal interface ILogicPerformDeleteTagsAudioLevelBetweenMarksParams : ILogicActionParamsBase
    {
        int Track { get; set; }
        TimeCode In { get; set; }
        TimeCode Out { get; set; }
        bool SendCommand { get; set; }
    }

    internal interface ILogicPerformDeleteTagsAudioLevelFromBlockParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
    }

    internal interface ILogicPerformDragDropParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
    }

    internal interface ILogicPerformExtendParams : ILogicActionParamsBase
    {
        bool Slow { get; set; }
        /// <summary>
        /// MarkIn is a nullable bool, giving three states: null, true and false. Code reading it
        /// must handle null separately rather than treat it as false.
        /// </summary>
        bool? MarkIn { get; set; }
    }

    internal interface ILogicPerformIncrementTagAudioLevelBetweenMarksParams : ILogicActionParamsBase
    {
        int Track { get; set; }
        /// <summary>
        /// Actionobject is spelled with a lower-case o, unlike ActionObject in the other
        /// interfaces.
        /// </summary>
        ILogicTleActionObject Actionobject { get; set; }
        TimeCode In { get; set; }
        TimeCode Out { get; set; }
        /// <summary>
        /// Increment is a float, so it can be negative or fractional. NewTags is a List rather than
        /// an array, so entries can be added through it after it is set.
        /// </summary>
        float Increment { get; set; }
        bool SendCommand { get; set; }
        List<ILogicTleNewTagInfo> NewTags { get; set; }
    }

    internal interface ILogicPerformIncrementTagAudioLevelParams : ILogicActionParamsBase
    {
        int Track { get; set; }
        float Increment { get; set; }
    }

    internal interface ILogicPerformInsertAssetItemParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
        /// <summary>
        /// Tracks and Audios are ushort, the same 16-bit type that ToTracks returns in the timeline
        /// static interface. Guid here is a string, not System.Guid, so its format is not checked
        /// by the type.
        /// </summary>
        ushort Tracks { get; set; }
        ushort Audios { get; set; }
        bool FromDragDrop { get; set; }
        string Guid { get; set; }
    }

    internal interface ILogicPerformInsertLocatorParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        TimeCode AbsoluteTC { get; set; }
        /// <summary>
        /// Color is System.Drawing.Color, a struct, so it cannot be null; an unset value is
        /// Color.Empty.
        /// </summary>
        Color Color { get; set; }
        string Desc { get; set; }
    }

    internal interface ILogicPerformInsertTagAudioLevelParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        TimeCode Tc { get; set; }
        int Track { get; set; }
        float Value { get; set; }
        bool SendCommand { get; set; }
    }

    internal interface ILogicPerformInsertTagGPIParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        TimeCode AbsoluteTC { get; set; }
        ILogicTleClipGPI Gpi { get; set; }
    }

    internal interface ILogicPerformInsertTagSwapBetweenMarksParams : ILogicActionParamsBase
    {
        TimeCode In { get; set; }
        TimeCode Out { get; set; }
        int Track { get; set; }
        /// <summary>
        /// Overwrite is a bool here, whereas the delete parameters express the same kind of choice
        /// through the LogicModes enum. Param is a raw byte array whose layout this interface does
        /// not describe.
        /// </summary>
        byte[] Param { get; set; }
        int SwapMixDuration { get; set; }
        bool Overwrite { get; set; }
    }

    internal interface ILogicPerformInsertTagSwapGlobalParams : ILogicActionParamsBase
    {
        ILogicTleBlock[] Blocks { get; set; }
        byte[] Param { get; set; }
    }

    internal interface ILogicPerformInsertTagSwapParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        TimeCode Tc { get; set; }
        int Track { get; set; }
        byte[] Param { get; set; }
        bool WithBackup { get; set; }
        bool Undoable { get; set; }
        bool MultipleCmd { get; set; }
    }

    internal interface ILogicPerformMoveTagsGPIParams : ILogicActionParamsBase
    {
        ILogicTleTagSelection[] Tags { get; set; }
        /// <summary>
        /// A single TimeCode offset travels alongside the whole Tags array.
        /// </summary>
        TimeCode OffsetIRQ { get; set; }
    }

    internal interface ILogicPerformReplaceByParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Elems may hold several elements, while Source is a single item.
        /// </summary>
        List<ILogicDataTimelineElem> Elems { get; set; }
        string Louthid { get; set; }
        ILogicDataTimelineSourceItem Source { get; set; }
    }

    internal interface ILogicPerformResizeLeftParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
    }

    internal interface ILogicPerformResizeRightParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
    }

    internal interface ILogicPerformResyncParams : ILogicActionParamsBase
    {
        ILogicTleBlock[] Blocks { get; set; }
        bool AV { get; set; }
    }

    internal interface ILogicPerformRollParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
    }

    internal interface ILogicPerformSendReplaceCommandParams : ILogicActionParamsBase
    {
        ILogicTleReplaceSettings ReplaceSettings { get; set; }
    }

    internal interface ILogicPerformSendStopReplaceCommandParams : ILogicActionParamsBase
    {
        TimeCode Tc { get; set; }
    }

    internal interface ILogicPerformSetEffectOnBlockParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Blocks is a List here, unlike the arrays used by the other block parameters.
        /// ForceMultipleCommand sits beside SendCommand and Undoable as a third independent bool.
        /// </summary>
        List<ILogicTleBlock> Blocks { get; set; }
        ILogicTleTransitionEffectParam Param { get; set; }
        bool SendCommand { get; set; }
        bool Undoable { get; set; }
        bool ForceMultipleCommand { get; set; }
    }

    internal interface ILogicPerformSetSpeedParams : ILogicActionParamsBase
    {
        ILogicTleBlock[] Blocks { get; set; }
        /// <summary>
        /// SpeedN is a signed short and SpeedD an unsigned ushort, so only SpeedN can carry a
        /// negative value. The type does not exclude a zero SpeedD.
        /// </summary>
        short SpeedN { get; set; }
        ushort SpeedD { get; set; }
    }

    internal interface ILogicPerformSlideParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
    }

    internal interface ILogicPerformSlipParams : ILogicActionParamsBase
    {
        ILogicTleActionObject ActionObject { get; set; }
    }

    internal interface ILogicPerformTimeLineLoadParams : ILogicActionParamsBase
    {
        ILogicDataTimeline TimeLine { get; set; }
    }

    internal interface ILogicPerformUpdateLocatorParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        ILogicDataTimelineTag Tag { get; set; }
        Color Color { get; set; }
        string Desc { get; set; }
        int Track { get; set; }
        /// <summary>
        /// Each Update flag here has a value property of matching name: UpdateTrack with Track,
        /// UpdateColor with Color and UpdateDesc with Desc. The flags are separate bools, so any
        /// subset of them can be set together.
        /// </summary>
        bool UpdateTrack { get; set; }
        bool UpdateColor { get; set; }
        bool UpdateDesc { get; set; }
        bool WithBackup { get; set; }
        bool MultipleCommand { get; set; }
        bool ToUndo { get; set; }
    }

    internal interface ILogicPerformUpdateTagAudioLevelParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        ILogicDataTimelineTag Tag { get; set; }
        TimeCode Tc { get; set; }
        float Value { get; set; }
        bool SendCommand { get; set; }
        bool MultipleCommand { get; set; }
        /// <summary>
        /// toUndo starts with a lower-case letter, unlike ToUndo in the locator, GPI and swap
        /// update parameters.
        /// </summary>
        bool toUndo { get; set; }
    }

    internal interface ILogicPerformUpdateTagGPIParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        ILogicDataTimelineTag Tag { get; set; }
        ILogicTleClipGPI Gpi { get; set; }
        /// <summary>
        /// Unlike the locator update, these flags have no value properties of matching name here;
        /// the only value property beside them is Gpi.
        /// </summary>
        bool UpdateTrack { get; set; }
        bool UpdateType { get; set; }
        bool UpdateNum { get; set; }
        bool UpdateDur { get; set; }
        bool WithBackup { get; set; }
        bool MultipleCommand { get; set; }
        bool ToUndo { get; set; }
    }

    internal interface ILogicPerformUpdateTagSwapGlobalParams : ILogicActionParamsBase
    {
        ILogicTleBlock[] Blocks { get; set; }
        byte[] Param { get; set; }
    }

    internal interface ILogicPerformUpdateTagSwapParams : ILogicActionParamsBase
    {
        ILogicTleBlock Block { get; set; }
        ILogicDataTimelineTag Tag { get; set; }
        /// <summary>
        /// Two byte arrays, Matrix and OldParams, travel together in the same object.
        /// </summary>
        byte[] Matrix { get; set; }
        byte[] OldParams { get; set; }
        bool MultipleCommand { get; set; }
        bool ToUndo { get; set; }
    }

    internal interface ILogicRenameElementsParams : ILogicActionParamsBase
    {
        /// <summary>
        /// _blocks keeps a leading underscore as a property name, unlike every other property in
        /// these interfaces.
        /// </summary>
        ILogicTleBlock[] _blocks { get; set; }
        string NewName { get; set; }
    }

    internal interface ILogicReplaceClipParams : ILogicActionParamsBase
    {
        string LouthIDSource { get; set; }
        string LouthIDDestination { get; set; }
        /// <summary>
        /// IrqIN is an unsigned int and Track is a ushort here, whereas the other parameter
        /// interfaces type Track as int.
        /// </summary>
        uint IrqIN { get; set; }
        ushort Track { get; set; }
        ILogicDataTimelineElem NewElemInfos { get; set; }
    }

    internal interface ILogicSelectAnTrackParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Index is an int with no range enforced by the type, so negative values are
        /// representable.
        /// </summary>
        int Index { get; set; }
    }

    internal interface ILogicSelectFromNowLineParams : ILogicActionParamsBase
    {
        bool From { get; set; }
    }

    internal interface ILogicSetCheckedAutoFxParams : ILogicActionParamsBase
    {
        bool VideoAutoFX { get; set; }
        bool AudioAutoFX { get; set; }
    }

    internal interface ILogicSetNowLineParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }

    internal interface ILogicSwitchInsertOverwriteParams : ILogicActionParamsBase
    {
        bool InsertSetted { get; set; }
    }
}
