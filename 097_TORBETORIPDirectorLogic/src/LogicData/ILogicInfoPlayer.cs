/*
 * Read-only view of a player's state, with every value wrapped in DataPrimitif or DataObject;
 * because all members are get-only, callers cannot replace a wrapper through this interface. The
 * members fall into groups by name: timecodes with matching VideoFormat bytes, user-set In and Out
 * points, limits, roll values, and a set ending in Prv.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInfoPlayer
    {
        DataPrimitif<bool> AuxTrackSyncro { get; }
        /// <summary>
        /// BlackScreen pairs with BlackScreenPrv, and the same main-and-Prv pairing repeats for
        /// Field, idElem, PosElem, Slsm, Tc, TcClip and their VideoFormat bytes.
        /// </summary>
        DataPrimitif<bool> BlackScreen { get; }
        DataPrimitif<bool> BlackScreenPrv { get; }
        DataPrimitif<byte> ClipLoopType { get; }
        DataPrimitif<uint> CurFieldInProtectOnAir { get; }
        DataPrimitif<uint> CurFieldOutProtectOnAir { get; }
        DataPrimitif<ushort> EndCueDuration { get; }
        DataPrimitif<byte> EndCueNum { get; }
        DataPrimitif<byte> EndCuePls { get; }
        DataPrimitif<short> EndCuePlsPreRoll { get; }
        DataPrimitif<byte> EndCueType { get; }
        /// <summary>
        /// Field, FieldAudio and FieldPrv line up by suffix with idElem, idElemAudio and idElemPrv,
        /// and all six are uint.
        /// </summary>
        DataPrimitif<uint> Field { get; }
        DataPrimitif<uint> FieldAudio { get; }
        DataPrimitif<uint> FieldPrv { get; }
        DataPrimitif<byte> ForceMode { get; }
        DataPrimitif<bool> ForceStartMode { get; }
        /// <summary>
        /// IdClip and IdNextClip hold ILogicIDLSMEx values, so each one carries Camera, LsmID and
        /// LsmSerialNum.
        /// </summary>
        DataObject<ILogicIDLSMEx> IdClip { get; }
        DataPrimitif<uint> idElem { get; }
        DataPrimitif<uint> idElemAudio { get; }
        DataPrimitif<uint> idElemPrv { get; }
        DataObject<ILogicIDLSMEx> IdNextClip { get; }
        DataPrimitif<byte> ImgMode { get; }
        /// <summary>
        /// The user In point is kept four ways: a TimeCode, a uint InSetByUserField, and TOD and
        /// USR TimeCode variants; OutSetByUser below has the same shape.
        /// </summary>
        DataObject<TimeCode> InSetByUser { get; }
        DataPrimitif<uint> InSetByUserField { get; }
        DataObject<TimeCode> InSetByUserTOD { get; }
        DataObject<TimeCode> InSetByUserUSR { get; }
        DataPrimitif<uint> InternalLoopidOnAir { get; }
        DataPrimitif<ushort> InternalLoopNbRunOnAir { get; }
        DataPrimitif<uint> Irq { get; }
        /// <summary>
        /// IsAsRunLogOn, IsPostRoll, IsTimeLine, Mute and RollModeIsPlaying are bytes, not bools,
        /// so tests on them compare numbers.
        /// </summary>
        DataPrimitif<byte> IsAsRunLogOn { get; }
        DataPrimitif<byte> IsPostRoll { get; }
        DataPrimitif<byte> isPostRollPlsEnableOnlyForNextBreak { get; }
        DataPrimitif<byte> IsTimeLine { get; }
        /// <summary>
        /// The LastPlayListCommand members describe one command together: its element, on-air field
        /// and time, and its type.
        /// </summary>
        DataPrimitif<uint> LastPlayListCommandIdElem { get; }
        DataPrimitif<uint> LastPlayListCommandOnAirField { get; }
        DataObject<TimeCode> LastPlayListCommandOnAirTime { get; }
        DataPrimitif<byte> LastPlayListCommandType { get; }
        /// <summary>
        /// LastPlayListcurSpeedD is ushort but SpeedD below is short, so assigning one to the other
        /// needs an explicit cast in C#.
        /// </summary>
        DataPrimitif<ushort> LastPlayListcurSpeedD { get; }
        DataPrimitif<short> LastPlayListcurSpeedN { get; }
        /// <summary>
        /// LimitIn and LimitOut have OnAir twins, and the OnAir suffix also marks TcInOnAir,
        /// TcOutOnAir, ShortInOnAir and ShortOutOnAir.
        /// </summary>
        DataPrimitif<uint> LimitIn { get; }
        DataPrimitif<uint> LimitInOnAir { get; }
        DataPrimitif<uint> LimitOut { get; }
        DataPrimitif<uint> LimitOutOnAir { get; }
        DataPrimitif<bool> LoopHardware { get; }
        DataPrimitif<bool> LoopPlaylist { get; }
        DataPrimitif<byte> LsmChannelMode { get; }
        DataPrimitif<byte> Mute { get; }
        DataPrimitif<byte> NextElemStatus { get; }
        DataPrimitif<byte> NumPLst { get; }
        DataPrimitif<uint> OnAirTimeRef { get; }
        DataObject<TimeCode> OutSetByUser { get; }
        DataPrimitif<uint> OutSetByUserField { get; }
        DataObject<TimeCode> OutSetByUserTOD { get; }
        DataObject<TimeCode> OutSetByUserUSR { get; }
        DataPrimitif<uint> PLstRemainingIrqUntilNextUnavailableFxOnAir { get; }
        DataPrimitif<uint> PLstRemainingIrqUntilNextUnavailableOnAir { get; }
        DataPrimitif<short> PosElem { get; }
        DataPrimitif<short> PosElemPrv { get; }
        DataPrimitif<byte> PostRollPls { get; }
        DataPrimitif<ushort> PostRollPlsDuration { get; }
        DataPrimitif<uint> RegenTC { get; }
        DataPrimitif<short> RemainAudioFxDuration { get; }
        DataObject<TimeCode> RemainingTime { get; }
        DataPrimitif<byte> RemainingTimeType { get; }
        DataPrimitif<short> RemainVideoFxDuration { get; }
        /// <summary>
        /// The Roll members hold int playlist and element numbers, byte group and player numbers,
        /// and an int IrqDelay.
        /// </summary>
        DataPrimitif<int> RollElemPlNum { get; }
        DataPrimitif<byte> RollGroup { get; }
        DataPrimitif<int> RollIrqDelay { get; }
        DataPrimitif<byte> RollModeIsPlaying { get; }
        DataPrimitif<int> RollNextElemPlNum { get; }
        DataPrimitif<int> RollPaylistNum { get; }
        DataPrimitif<byte> RollPlayerNum { get; }
        DataObject<TimeCodeGlobalInfo> ShortInOnAir { get; }
        DataObject<TimeCodeGlobalInfo> ShortOutOnAir { get; }
        DataPrimitif<bool> Slsm { get; }
        DataPrimitif<bool> SlsmPrv { get; }
        DataPrimitif<short> SpeedD { get; }
        DataPrimitif<short> SpeedN { get; }
        DataPrimitif<byte> Status { get; }
        DataPrimitif<byte> StatusRec { get; }
        DataObject<TimeCodeGlobalInfo> Tc { get; }
        DataObject<TimeCodeGlobalInfo> TcClip { get; }
        DataObject<TimeCodeGlobalInfo> TcClipPrv { get; }
        DataObject<TimeCodeGlobalInfo> TcInOnAir { get; }
        DataObject<TimeCodeGlobalInfo> TcOutOnAir { get; }
        DataObject<TimeCodeGlobalInfo> TcPrv { get; }
        DataPrimitif<uint> TimeNextBreak { get; }
        DataPrimitif<uint> TimeNextTransition { get; }
        DataPrimitif<int> TransitionTimerValue { get; }
        DataPrimitif<bool> ValidAutoSearch { get; }
        /// <summary>
        /// Each of these bytes shares its suffix with a TimeCodeGlobalInfo member above.
        /// </summary>
        DataPrimitif<byte> VideoFormatTc { get; }
        DataPrimitif<byte> VideoFormatTcClip { get; }
        DataPrimitif<byte> VideoFormatTcClipPrv { get; }
        DataPrimitif<byte> VideoFormatTcPrv { get; }
        DataPrimitif<bool> WaitingOnStartMode { get; }
        DataPrimitif<bool> WithinAudioFx { get; }
        DataPrimitif<bool> WithinVideoFx { get; }
    }
}
