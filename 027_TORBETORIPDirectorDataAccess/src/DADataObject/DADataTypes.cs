/*
 * Declares internal interfaces whose properties mostly expose values wrapped in DataPrimitif<T>
 * for scalars, strings and Guids, or in DataObject<T> for TimeCode, TimeCodeGlobalInfo and nested
 * interfaces. Most extend IDADataObjectBase with their own type as the type argument, so the
 * shared base contract is typed to each record. IDAIPCMAssetItem extends IDAAssetItem instead, and
 * IDAIdLogLogsheet and IDAIdentifiantPlaylistElemStatic extend nothing. Plural interfaces such as
 * IDAInfoPlayers only hold a collection of DataObject wrappers around their singular counterpart,
 * which is how sets of records nest. Most properties are get-only; IDAInfoInstance, IDAInfoPgm and
 * IDAIdLogLogsheet also declare setters, and IDAIdentifiantPlaylistElemStatic is the only
 * interface with methods.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  #region Interface

  #region IDAIPCMAssetItem

  /// <summary>
  /// Extends IDAAssetItem rather than IDADataObjectBase and adds a uint Ticket, four TimeCode
  /// objects and four bool flags. Its LimitIn and LimitOut are DataObject&lt;TimeCode&gt;, while
  /// IDAInfoPlayer declares members of the same names as DataPrimitif&lt;uint&gt;. Values therefore
  /// cannot be assigned between the two without a conversion.
  /// </summary>
  internal interface IDAIPCMAssetItem : IDAAssetItem
  {
    #region Ticket

    DataPrimitif<uint> Ticket { get; }
    #endregion

    #region TCIn

    DataObject<TimeCode> TCIn { get; }
    #endregion

    #region TCOut

    DataObject<TimeCode> TCOut { get; }
    #endregion

    #region LimitIn

    DataObject<TimeCode> LimitIn { get; }
    #endregion

    #region LimitOut

    DataObject<TimeCode> LimitOut { get; }
    #endregion

    #region OpFinished

    /// <summary>
    /// OpFinished and OpFinishedWithError are two independent bools. Nothing in the interface ties
    /// them together, so a reader of the outcome has to check both, and the combination is left to
    /// implementations.
    /// </summary>
    DataPrimitif<bool> OpFinished { get; }
    #endregion

    #region OpFinishedWithError

    DataPrimitif<bool> OpFinishedWithError { get; }
    #endregion

    #region MakeLightFromThis

    DataPrimitif<bool> MakeLightFromThis { get; }
    #endregion

    #region MustCheckForTheBest

    DataPrimitif<bool> MustCheckForTheBest { get; }
    #endregion

  }
  #endregion

  #region IDAIPDirectorZalneVel

  /// <summary>
  /// Self-typed record of bool flags, lock and user numbers, two IDAIDLSMEx references and the
  /// Roll* group shared with IDAInfoPlayer.
  /// </summary>
  internal interface IDAIPDirectorZalneVel : IDADataObjectBase<IDAIPDirectorZalneVel>
  {
    #region DefaultTrain

    DataObject<IDAIDLSMEx> DefaultTrain { get; }
    #endregion

    #region HasChange

    /// <summary>
    /// HasChange is the only member of this interface declared as a plain bool instead of a
    /// DataPrimitif wrapper. It has no setter, so it cannot be handled through the same wrapper API
    /// as its siblings.
    /// </summary>
    bool HasChange { get; }
    #endregion

    #region IsConfigSetted

    DataPrimitif<bool> IsConfigSetted { get; }
    #endregion

    #region IsPGM

    DataPrimitif<bool> IsPGM { get; }
    #endregion

    #region IsPRV

    DataPrimitif<bool> IsPRV { get; }
    #endregion

    #region IsMixAuthorized

    DataPrimitif<bool> IsMixAuthorized { get; }
    #endregion

    #region IsUseNextPlayer

    DataPrimitif<bool> IsUseNextPlayer { get; }
    #endregion

    #region IsTimeLineLocked

    DataPrimitif<bool> IsTimeLineLocked { get; }
    #endregion

    #region IsMixOnOneChannel

    DataPrimitif<bool> IsMixOnOneChannel { get; }
    #endregion

    #region Lock

    DataPrimitif<bool> Lock { get; }
    #endregion

    #region LockUserID

    /// <summary>
    /// LockUserID is an int while NumUser is a byte. A user number above 255 fits the former but
    /// not the latter.
    /// </summary>
    DataPrimitif<int> LockUserID { get; }
    #endregion

    #region NumUser

    DataPrimitif<byte> NumUser { get; }
    #endregion

    #region OnAir

    DataPrimitif<bool> OnAir { get; }
    #endregion

    #region ReturnTC

    /// <summary>
    /// ReturnTC is a raw uint, not a DataObject&lt;TimeCode&gt; like the time code members
    /// elsewhere in these interfaces. Turning it into a TimeCode is left to the caller.
    /// </summary>
    DataPrimitif<uint> ReturnTC { get; }
    #endregion

    #region ReturnTrain

    DataObject<IDAIDLSMEx> ReturnTrain { get; }
    #endregion

    #region RollElemPlNum

    /// <summary>
    /// The seven Roll* members here have the types int, byte, int, byte, int, int and byte in that
    /// order, the same as their namesakes in IDAInfoPlayer.
    /// </summary>
    DataPrimitif<int> RollElemPlNum { get; }
    #endregion

    #region RollGroup

    DataPrimitif<byte> RollGroup { get; }
    #endregion

    #region RollIrqDelay

    DataPrimitif<int> RollIrqDelay { get; }
    #endregion

    #region RollModeIsPlaying

    /// <summary>
    /// RollModeIsPlaying is a byte despite its Is prefix, so it holds a number from 0 to 255 and
    /// cannot be tested as a bool directly.
    /// </summary>
    DataPrimitif<byte> RollModeIsPlaying { get; }
    #endregion

    #region RollNextElemPlNum

    DataPrimitif<int> RollNextElemPlNum { get; }
    #endregion

    #region RollPaylistNum

    DataPrimitif<int> RollPaylistNum { get; }
    #endregion

    #region RollPlayerNum

    DataPrimitif<byte> RollPlayerNum { get; }
    #endregion

    #region IsTimeLineModeReplace

    DataPrimitif<bool> IsTimeLineModeReplace { get; }
    #endregion

    #region IsTimeLineTLOLocked

    DataPrimitif<bool> IsTimeLineTLOLocked { get; }
    #endregion

    #region IsTimeLineTLOChannel

    DataPrimitif<bool> IsTimeLineTLOChannel { get; }
    #endregion
  }
  #endregion

  #region IDAIPDirectorZalneVels

  /// <summary>
  /// The property is get-only, but C# arrays stay writable element by element. Callers can
  /// therefore replace entries of IPDirecorZalneVelList without a setter, while the array length
  /// stays fixed once the implementation creates it.
  /// </summary>
  internal interface IDAIPDirectorZalneVels : IDADataObjectBase<IDAIPDirectorZalneVels>
  {
    #region IPDirecorZalneVelList

    DataObject<IDAIPDirectorZalneVel>[] IPDirecorZalneVelList { get; }
    #endregion
  }
  #endregion

  #region IDAIdLogLogsheet

  /// <summary>
  /// Neither extends IDADataObjectBase nor wraps its values: both ids are plain ints with public
  /// setters, so assigning them needs no DataPrimitif handling.
  /// </summary>
  internal interface IDAIdLogLogsheet
  {
    #region LogsheetId

    int LogsheetId { get; set; }
    #endregion

    #region LogId

    int LogId { get; set; }
    #endregion

  }
  #endregion

  #region IDAIdentifiantPlaylistElem

  /// <summary>
  /// Self-typed record carrying five wrapped keys: a Guid, two strings (ClipLouthID and VarID) and
  /// two ints (Index and PlaylistElemID).
  /// </summary>
  internal interface IDAIdentifiantPlaylistElem : IDADataObjectBase<IDAIdentifiantPlaylistElem>
  {
    #region AssetGuid

    DataPrimitif<Guid> AssetGuid { get; }
    #endregion

    #region ClipLouthID

    DataPrimitif<string> ClipLouthID { get; }
    #endregion

    #region Index

    DataPrimitif<int> Index { get; }
    #endregion

    #region PlaylistElemID

    DataPrimitif<int> PlaylistElemID { get; }
    #endregion

    #region VarID

    DataPrimitif<string> VarID { get; }
    #endregion

  }
  #endregion

  /// <summary>
  /// Declares operations rather than record properties, has no base interface, and every method
  /// returns ReturnCodeGeneric&lt;int&gt;. The parameter names mirror the VarID, AssetGuid and
  /// ClipLouthID properties of IDAIdentifiantPlaylistElem.
  /// </summary>
  internal interface IDAIdentifiantPlaylistElemStatic
  {
    ReturnCodeGeneric<int> UpdateVarID(int _assetID, string _newVarID);
    /// <summary>
    /// Overload of UpdateVarID keyed by Guid. The compiler picks between the two overloads from the
    /// first argument's type, so passing a Guid selects this one and passing an int selects the
    /// previous one.
    /// </summary>
    ReturnCodeGeneric<int> UpdateVarID(Guid _assetGuid, string _newVarID);
    /// <summary>
    /// The new Guid and the new ClipLouthID are supplied together in one call. Unlike UpdateVarID,
    /// there is no Guid-keyed overload, so the record is addressed by its int id only.
    /// </summary>
    ReturnCodeGeneric<int> UpdateAssetGuid(int _assetID, Guid _newAssetGuid, string _newClipLouthID);
    /// <summary>
    /// Takes no argument, so which rows are deleted is decided by the implementing object and not
    /// by the call.
    /// </summary>
    ReturnCodeGeneric<int> PhysicalDelete();
  }
  #region IDAInfoDB

  /// <summary>
  /// The counts and sizes use mixed widths: three Int16 members (at most 32767), one byte (at most
  /// 255), one uint and one Int32. A TailleTotClip value therefore does not in general fit in the
  /// Int16 members.
  /// </summary>
  internal interface IDAInfoDB : IDADataObjectBase<IDAInfoDB>
  {
    #region NbClipOnDisk

    DataPrimitif<Int16> NbClipOnDisk { get; }
    #endregion

    #region NbClipReserves

    DataPrimitif<Int16> NbClipReserves { get; }
    #endregion

    #region NbTrain

    DataPrimitif<byte> NbTrain { get; }
    #endregion

    #region NumDernOpDB

    DataPrimitif<uint> NumDernOpDB { get; }
    #endregion

    #region TailleMaxDB

    DataPrimitif<Int16> TailleMaxDB { get; }
    #endregion

    #region TailleTotClip

    DataPrimitif<Int32> TailleTotClip { get; }
    #endregion

  }
  #endregion

  #region IDAInfoGPIIn

  /// <summary>
  /// Enabled is a byte here, not a bool as flags are in IDAIPDirectorZalneVel, so it is read as a
  /// number. Delay is the only signed Int16 member; Channel, Action and Trigger are bytes.
  /// </summary>
  internal interface IDAInfoGPIIn : IDADataObjectBase<IDAInfoGPIIn>
  {
    #region Enabled

    DataPrimitif<byte> Enabled { get; }
    #endregion

    #region Channel

    DataPrimitif<byte> Channel { get; }
    #endregion

    #region Action

    DataPrimitif<byte> Action { get; }
    #endregion

    #region Trigger

    DataPrimitif<byte> Trigger { get; }
    #endregion

    #region Delay

    DataPrimitif<Int16> Delay { get; }
    #endregion

  }
  #endregion

  #region IDAInfoGPIIns

  /// <summary>
  /// Like IDAIPDirectorZalneVels, this is a self-typed holder of a fixed-length array whose
  /// elements remain replaceable through the getter.
  /// </summary>
  internal interface IDAInfoGPIIns : IDADataObjectBase<IDAInfoGPIIns>
  {
    #region InfoGPIInList

    DataObject<IDAInfoGPIIn>[] InfoGPIInList { get; }
    #endregion
  }
  #endregion

  #region IDAInfoGPIOut

  /// <summary>
  /// Shares Enabled, Trigger, Action and Delay with IDAInfoGPIIn, with the same types. It has no
  /// Channel and adds Advanced and PulseDuration as signed Int16.
  /// </summary>
  internal interface IDAInfoGPIOut : IDADataObjectBase<IDAInfoGPIOut>
  {
    #region Enabled

    DataPrimitif<byte> Enabled { get; }
    #endregion

    #region Trigger

    DataPrimitif<byte> Trigger { get; }
    #endregion

    #region Delay

    DataPrimitif<Int16> Delay { get; }
    #endregion

    #region Advanced

    DataPrimitif<Int16> Advanced { get; }
    #endregion

    #region PulseDuration

    DataPrimitif<Int16> PulseDuration { get; }
    #endregion

    #region Action

    DataPrimitif<byte> Action { get; }
    #endregion

  }
  #endregion

  #region IDAInfoGPIOuts

  /// <summary>
  /// Holds the IDAInfoGPIOut records in an array, in the same way IDAInfoGPIIns holds the input
  /// records.
  /// </summary>
  internal interface IDAInfoGPIOuts : IDADataObjectBase<IDAInfoGPIOuts>
  {
    #region InfoGPIOutList

    DataObject<IDAInfoGPIOut>[] InfoGPIOutList { get; }
    #endregion
  }
  #endregion

  #region IDAInfoInstance

  /// <summary>
  /// All three members declare setters, so the wrapper objects themselves can be swapped, not only
  /// their contents. EditIn and EditOut are uint and cannot hold negative values.
  /// </summary>
  internal interface IDAInfoInstance : IDADataObjectBase<IDAInfoInstance>
  {
    #region NumInstance

    DataPrimitif<byte> NumInstance { get; set; }
    #endregion

    #region EditIn

    DataPrimitif<uint> EditIn { get; set; }
    #endregion

    #region EditOut

    DataPrimitif<uint> EditOut { get; set; }
    #endregion

  }
  #endregion

  #region IDAInfoLoadedChannel

  internal interface IDAInfoLoadedChannel : IDADataObjectBase<IDAInfoLoadedChannel>
  {
    #region ChannelId

    DataPrimitif<Int16> ChannelId { get; }
    #endregion

    #region ChannelNum

    DataPrimitif<byte> ChannelNum { get; }
    #endregion

  }
  #endregion

  #region IDAInfoLoadedChannels

  /// <summary>
  /// Uses ClonableList instead of the array used by the other plural holders here, so code written
  /// against those arrays does not apply unchanged.
  /// </summary>
  internal interface IDAInfoLoadedChannels : IDADataObjectBase<IDAInfoLoadedChannels>
  {
    #region InfoLoadedChannelList

    ClonableList<DataObject<IDAInfoLoadedChannel>> InfoLoadedChannelList { get; }
    #endregion
  }
  #endregion

  #region IDAInfoNet

  /// <summary>
  /// aVersionSDTI is an array of individually wrapped bytes, not one wrapped byte[], so each
  /// element is its own DataPrimitif&lt;byte&gt;. The three SDTIConnectFatalErrorOn* members are
  /// bytes, not bools.
  /// </summary>
  internal interface IDAInfoNet : IDADataObjectBase<IDAInfoNet>
  {
    #region aVersionSDTI

    DataPrimitif<byte>[] aVersionSDTI { get; }
    #endregion

    #region ConnectionState

    DataPrimitif<byte> ConnectionState { get; }
    #endregion

    #region NetworkMode

    DataPrimitif<byte> NetworkMode { get; }
    #endregion

    #region NetworkState

    DataPrimitif<byte> NetworkState { get; }
    #endregion

    #region NumMachineSDTI

    DataPrimitif<byte> NumMachineSDTI { get; }
    #endregion

    #region SDTIConnectFatalErrorOnBadNumUser

    DataPrimitif<byte> SDTIConnectFatalErrorOnBadNumUser { get; }
    #endregion

    #region SDTIConnectFatalErrorOnBadSerialNumber

    DataPrimitif<byte> SDTIConnectFatalErrorOnBadSerialNumber { get; }
    #endregion

    #region SDTIConnectFatalErrorOnBadVersion

    DataPrimitif<byte> SDTIConnectFatalErrorOnBadVersion { get; }
    #endregion

    #region ServerMode

    DataPrimitif<byte> ServerMode { get; }
    #endregion

  }
  #endregion

  #region IDAInfoPgm

  /// <summary>
  /// Every member declares both get and set. TCOutTod and TCOutUsr are TimeCode objects, while
  /// NowLine, IRQOut, EffectiveDuration and DeltaAnalogLtcNowLine are raw uints.
  /// </summary>
  internal interface IDAInfoPgm : IDADataObjectBase<IDAInfoPgm>
  {
    #region DeltaAnalogLtcNowLine

    DataPrimitif<uint> DeltaAnalogLtcNowLine { get; set; }
    #endregion

    #region EffectiveDuration

    DataPrimitif<uint> EffectiveDuration { get; set; }
    #endregion

    #region IRQOut

    DataPrimitif<uint> IRQOut { get; set; }
    #endregion

    #region NowLine

    DataPrimitif<uint> NowLine { get; set; }
    #endregion

    #region NumPgm

    DataPrimitif<byte> NumPgm { get; set; }
    #endregion

    #region NumTL

    DataPrimitif<byte> NumTL { get; set; }
    #endregion

    #region TCOutTod

    DataObject<TimeCode> TCOutTod { get; set; }
    #endregion

    #region TCOutUsr

    DataObject<TimeCode> TCOutUsr { get; set; }
    #endregion

    #region TcPrimary

    DataPrimitif<byte> TcPrimary { get; set; }
    #endregion

  }
  #endregion

  #region IDAInfoPlayer

  /// <summary>
  /// Many members come in pairs with and without a Prv suffix: BlackScreen, Field, idElem, PosElem,
  /// Slsm, Tc, TcClip, VideoFormatTc and VideoFormatTcClip. Each pair shares one type, so a value
  /// can be copied across a pair directly.
  /// </summary>
  internal interface IDAInfoPlayer : IDADataObjectBase<IDAInfoPlayer>
  {
    #region AuxTrackSyncro

    DataPrimitif<bool> AuxTrackSyncro { get; }
    #endregion

    #region BlackScreen

    DataPrimitif<bool> BlackScreen { get; }
    #endregion

    #region BlackScreenPrv

    DataPrimitif<bool> BlackScreenPrv { get; }
    #endregion

    #region ClipLoopType

    DataPrimitif<byte> ClipLoopType { get; }
    #endregion

    #region CurFieldInProtectOnAir

    DataPrimitif<uint> CurFieldInProtectOnAir { get; }
    #endregion

    #region CurFieldOutProtectOnAir

    DataPrimitif<uint> CurFieldOutProtectOnAir { get; }
    #endregion

    #region EndCueDuration

    /// <summary>
    /// The EndCue and PostRollPls durations are unsigned UInt16 (0 to 65535), while
    /// EndCuePlsPreRoll is a signed Int16 and the remaining EndCue* members are bytes.
    /// </summary>
    DataPrimitif<UInt16> EndCueDuration { get; }
    #endregion

    #region EndCueNum

    DataPrimitif<byte> EndCueNum { get; }
    #endregion

    #region EndCuePls

    DataPrimitif<byte> EndCuePls { get; }
    #endregion

    #region EndCuePlsPreRoll

    DataPrimitif<Int16> EndCuePlsPreRoll { get; }
    #endregion

    #region EndCueType

    DataPrimitif<byte> EndCueType { get; }
    #endregion

    #region Field

    /// <summary>
    /// Time positions in this interface take three forms: raw uint (Field, Irq, LimitIn, RegenTC),
    /// DataObject&lt;TimeCode&gt; (InSetByUser, RemainingTime) and
    /// DataObject&lt;TimeCodeGlobalInfo&gt; (Tc, TcClip, ShortInOnAir). Conversion between these
    /// forms is left to callers.
    /// </summary>
    DataPrimitif<uint> Field { get; }
    #endregion

    #region FieldAudio

    DataPrimitif<uint> FieldAudio { get; }
    #endregion

    #region FieldPrv

    DataPrimitif<uint> FieldPrv { get; }
    #endregion

    #region ForceMode

    DataPrimitif<byte> ForceMode { get; }
    #endregion

    #region ForceStartMode

    DataPrimitif<bool> ForceStartMode { get; }
    #endregion

    #region IdClip

    /// <summary>
    /// IdClip and IdNextClip use the same DataObject&lt;IDAIDLSMEx&gt; type as DefaultTrain and
    /// ReturnTrain in IDAIPDirectorZalneVel, so values can pass between them without conversion.
    /// </summary>
    DataObject<IDAIDLSMEx> IdClip { get; }
    #endregion

    #region idElem

    DataPrimitif<uint> idElem { get; }
    #endregion

    #region idElemAudio

    DataPrimitif<uint> idElemAudio { get; }
    #endregion

    #region idElemPrv

    DataPrimitif<uint> idElemPrv { get; }
    #endregion

    #region IdNextClip

    DataObject<IDAIDLSMEx> IdNextClip { get; }
    #endregion

    #region ImgMode

    DataPrimitif<byte> ImgMode { get; }
    #endregion

    #region InSetByUser

    /// <summary>
    /// InSetByUser comes in four forms: this TimeCode, a uint Field, and TOD and USR TimeCodes. The
    /// OutSetByUser members mirror these with the same four types.
    /// </summary>
    DataObject<TimeCode> InSetByUser { get; }
    #endregion

    #region InSetByUserField

    DataPrimitif<uint> InSetByUserField { get; }
    #endregion

    #region InSetByUserTOD

    DataObject<TimeCode> InSetByUserTOD { get; }
    #endregion

    #region InSetByUserUSR

    DataObject<TimeCode> InSetByUserUSR { get; }
    #endregion

    #region InternalLoopidOnAir

    DataPrimitif<uint> InternalLoopidOnAir { get; }
    #endregion

    #region InternalLoopNbRunOnAir

    DataPrimitif<UInt16> InternalLoopNbRunOnAir { get; }
    #endregion

    #region Irq

    DataPrimitif<uint> Irq { get; }
    #endregion

    #region IsAsRunLogOn

    /// <summary>
    /// IsAsRunLogOn, IsPostRoll, isPostRollPlsEnableOnlyForNextBreak and IsTimeLine are bytes
    /// despite their Is prefix. Flags such as LoopHardware, LoopPlaylist and Slsm are bools, so
    /// these four cannot be tested as bools directly.
    /// </summary>
    DataPrimitif<byte> IsAsRunLogOn { get; }
    #endregion

    #region IsPostRoll

    DataPrimitif<byte> IsPostRoll { get; }
    #endregion

    #region isPostRollPlsEnableOnlyForNextBreak

    DataPrimitif<byte> isPostRollPlsEnableOnlyForNextBreak { get; }
    #endregion

    #region IsTimeLine

    DataPrimitif<byte> IsTimeLine { get; }
    #endregion

    #region LastPlayListCommandIdElem

    DataPrimitif<uint> LastPlayListCommandIdElem { get; }
    #endregion

    #region LastPlayListCommandOnAirField

    DataPrimitif<uint> LastPlayListCommandOnAirField { get; }
    #endregion

    #region LastPlayListCommandOnAirTime

    DataObject<TimeCode> LastPlayListCommandOnAirTime { get; }
    #endregion

    #region LastPlayListCommandType

    DataPrimitif<byte> LastPlayListCommandType { get; }
    #endregion

    #region LastPlayListcurSpeedD

    /// <summary>
    /// LastPlayListcurSpeedD is an unsigned UInt16, whereas SpeedD is a signed Int16, and both N
    /// members are Int16. A LastPlayListcurSpeedD value above 32767 does not fit in SpeedD.
    /// </summary>
    DataPrimitif<UInt16> LastPlayListcurSpeedD { get; }
    #endregion

    #region LastPlayListcurSpeedN

    DataPrimitif<Int16> LastPlayListcurSpeedN { get; }
    #endregion

    #region LimitIn

    DataPrimitif<uint> LimitIn { get; }
    #endregion

    #region LimitInOnAir

    DataPrimitif<uint> LimitInOnAir { get; }
    #endregion

    #region LimitOut

    DataPrimitif<uint> LimitOut { get; }
    #endregion

    #region LimitOutOnAir

    DataPrimitif<uint> LimitOutOnAir { get; }
    #endregion

    #region LoopHardware

    DataPrimitif<bool> LoopHardware { get; }
    #endregion

    #region LoopPlaylist

    DataPrimitif<bool> LoopPlaylist { get; }
    #endregion

    #region LsmChannelMode

    DataPrimitif<byte> LsmChannelMode { get; }
    #endregion

    #region Mute

    DataPrimitif<byte> Mute { get; }
    #endregion

    #region NextElemStatus

    DataPrimitif<byte> NextElemStatus { get; }
    #endregion

    #region NumPLst

    DataPrimitif<byte> NumPLst { get; }
    #endregion

    #region OnAirTimeRef

    DataPrimitif<uint> OnAirTimeRef { get; }
    #endregion

    #region OutSetByUser

    DataObject<TimeCode> OutSetByUser { get; }
    #endregion

    #region OutSetByUserField

    DataPrimitif<uint> OutSetByUserField { get; }
    #endregion

    #region OutSetByUserTOD

    DataObject<TimeCode> OutSetByUserTOD { get; }
    #endregion

    #region OutSetByUserUSR

    DataObject<TimeCode> OutSetByUserUSR { get; }
    #endregion

    #region PLstRemainingIrqUntilNextUnavailableFxOnAir

    DataPrimitif<uint> PLstRemainingIrqUntilNextUnavailableFxOnAir { get; }
    #endregion

    #region PLstRemainingIrqUntilNextUnavailableOnAir

    DataPrimitif<uint> PLstRemainingIrqUntilNextUnavailableOnAir { get; }
    #endregion

    #region PosElem

    DataPrimitif<Int16> PosElem { get; }
    #endregion

    #region PosElemPrv

    DataPrimitif<Int16> PosElemPrv { get; }
    #endregion

    #region PostRollPls

    DataPrimitif<byte> PostRollPls { get; }
    #endregion

    #region PostRollPlsDuration

    DataPrimitif<UInt16> PostRollPlsDuration { get; }
    #endregion

    #region RegenTC

    DataPrimitif<uint> RegenTC { get; }
    #endregion

    #region RemainAudioFxDuration

    /// <summary>
    /// RemainAudioFxDuration and RemainVideoFxDuration are signed Int16 (-32768 to 32767). They
    /// pair by name with the WithinAudioFx and WithinVideoFx bools at the end of the interface.
    /// </summary>
    DataPrimitif<Int16> RemainAudioFxDuration { get; }
    #endregion

    #region RemainingTime

    DataObject<TimeCode> RemainingTime { get; }
    #endregion

    #region RemainingTimeType

    DataPrimitif<byte> RemainingTimeType { get; }
    #endregion

    #region RemainVideoFxDuration

    DataPrimitif<Int16> RemainVideoFxDuration { get; }
    #endregion

    #region RollElemPlNum

    /// <summary>
    /// Keep the names and types of these Roll* members matched with the Roll* members of
    /// IDAIPDirectorZalneVel.
    /// </summary>
    DataPrimitif<int> RollElemPlNum { get; }
    #endregion

    #region RollGroup

    DataPrimitif<byte> RollGroup { get; }
    #endregion

    #region RollIrqDelay

    DataPrimitif<int> RollIrqDelay { get; }
    #endregion

    #region RollModeIsPlaying

    DataPrimitif<byte> RollModeIsPlaying { get; }
    #endregion

    #region RollNextElemPlNum

    DataPrimitif<int> RollNextElemPlNum { get; }
    #endregion

    #region RollPaylistNum

    DataPrimitif<int> RollPaylistNum { get; }
    #endregion

    #region RollPlayerNum

    DataPrimitif<byte> RollPlayerNum { get; }
    #endregion

    #region ShortInOnAir

    DataObject<TimeCodeGlobalInfo> ShortInOnAir { get; }
    #endregion

    #region ShortOutOnAir

    DataObject<TimeCodeGlobalInfo> ShortOutOnAir { get; }
    #endregion

    #region Slsm

    DataPrimitif<bool> Slsm { get; }
    #endregion

    #region SlsmPrv

    DataPrimitif<bool> SlsmPrv { get; }
    #endregion

    #region SpeedD

    DataPrimitif<Int16> SpeedD { get; }
    #endregion

    #region SpeedN

    DataPrimitif<Int16> SpeedN { get; }
    #endregion

    #region Status

    DataPrimitif<byte> Status { get; }
    #endregion

    #region StatusRec

    DataPrimitif<byte> StatusRec { get; }
    #endregion

    #region Tc

    DataObject<TimeCodeGlobalInfo> Tc { get; }
    #endregion

    #region TcClip

    DataObject<TimeCodeGlobalInfo> TcClip { get; }
    #endregion

    #region TcClipPrv

    DataObject<TimeCodeGlobalInfo> TcClipPrv { get; }
    #endregion

    #region TcInOnAir

    DataObject<TimeCodeGlobalInfo> TcInOnAir { get; }
    #endregion

    #region TcOutOnAir

    DataObject<TimeCodeGlobalInfo> TcOutOnAir { get; }
    #endregion

    #region TcPrv

    DataObject<TimeCodeGlobalInfo> TcPrv { get; }
    #endregion

    #region TimeNextBreak

    DataPrimitif<uint> TimeNextBreak { get; }
    #endregion

    #region TimeNextTransition

    DataPrimitif<uint> TimeNextTransition { get; }
    #endregion

    #region TransitionTimerValue

    DataPrimitif<Int32> TransitionTimerValue { get; }
    #endregion

    #region ValidAutoSearch

    DataPrimitif<bool> ValidAutoSearch { get; }
    #endregion

    #region VideoFormatTc

    /// <summary>
    /// The four VideoFormat* bytes match by name the four TimeCodeGlobalInfo members Tc, TcClip,
    /// TcClipPrv and TcPrv.
    /// </summary>
    DataPrimitif<byte> VideoFormatTc { get; }
    #endregion

    #region VideoFormatTcClip

    DataPrimitif<byte> VideoFormatTcClip { get; }
    #endregion

    #region VideoFormatTcClipPrv

    DataPrimitif<byte> VideoFormatTcClipPrv { get; }
    #endregion

    #region VideoFormatTcPrv

    DataPrimitif<byte> VideoFormatTcPrv { get; }
    #endregion

    #region WaitingOnStartMode

    DataPrimitif<bool> WaitingOnStartMode { get; }
    #endregion

    #region WithinAudioFx

    DataPrimitif<bool> WithinAudioFx { get; }
    #endregion

    #region WithinVideoFx

    DataPrimitif<bool> WithinVideoFx { get; }
    #endregion

  }
  #endregion

  #region IDAInfoPlayers

  /// <summary>
  /// Holds the IDAInfoPlayer records in a get-only array, like the other array-based holders in
  /// this file.
  /// </summary>
  internal interface IDAInfoPlayers : IDADataObjectBase<IDAInfoPlayers>
  {
    #region InfoPlayerList

    DataObject<IDAInfoPlayer>[] InfoPlayerList { get; }
    #endregion
  }
  #endregion

  #endregion


}
