/*
 * Declares the contracts for timeline data objects in this data-access layer: arguments for
 * timeline operations, clip and element records, effect GPI entries, growing-clip and notification
 * payloads, and a set of element update, delete and offset operations. Most argument and payload
 * interfaces extend IDADataObjectBase with themselves as the type argument. They expose each field
 * as a getter-only DataPrimitif, DataObject or DataEnum wrapper, so the implementer owns each
 * wrapper instance and callers read and write values through it. The commit, delete, cut, effect
 * and extend arguments all extend IDATimelineArgBase and share its fourteen members, while clip
 * info, GPI entries and the static element operations use plain CLR types. The HL alias names the
 * same namespace as the plain using, so HL::DataPrimitif and DataPrimitif are the same type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using HL = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region Base

    /// <summary>
    /// Members shared by the commit, delete, cut, effect and extend arguments; each of those adds
    /// only its operation-specific fields, so a member added here becomes part of all five.
    /// </summary>
    internal interface IDATimelineArgBase : IDADataObjectBase<IDATimelineArgBase>
    {
        // Members
        HL::DataPrimitif<byte> TLVersion { get; }
        HL::DataPrimitif<ushort> TimelineTracks { get; }
        HL::DataPrimitif<ushort> PlayerTracks { get; }
        HL::DataPrimitif<ushort> SyncTracks { get; }
        HL::DataPrimitif<byte> NumTimeline { get; }
        HL::DataPrimitif<byte> NumUser { get; }
        HL::DataPrimitif<uint> TicketUser { get; }
        HL::DataPrimitif<byte> Type { get; }
        HL::DataPrimitif<byte> Mode { get; }
        HL::DataPrimitif<short> CmdPlayer { get; }
        HL::DataPrimitif<short> CmdRecorder { get; }
        HL::DataPrimitif<uint> GotoIRQ { get; }
        HL::DataPrimitif<byte> MoveNowlineMode { get; }
        HL::DataPrimitif<uint> Bitmap { get; }
    }

    #endregion

    #region ClipInfo

    /// <summary>
    /// Clip record with plain settable CLR and enum members; unlike IDATimelineElem it does not
    /// extend IDADataObjectBase and uses no wrappers.
    /// </summary>
    internal interface IDATimelineClipInfo
    {
        // Members
        Int32 Id { get; set; }
        string ClipLouthID { get; set; }
        DataObject<TimeCode> LimitIn { get; set; }
        DataObject<TimeCode> LimitOut { get; set; }
        DataObject<TimeCode> TCIn { get; set; }
        DataObject<TimeCode> TCOut { get; set; }
        UInt32 BorneIn { get; set; }
        UInt32 BorneOut { get; set; }
        Int32 ClipProtectIn { get; set; }
        Byte DiffStatus { get; set; }
        string DisplayLSMKey { get; set; }
        DataObject<TimeCode> Duration { get; set; }
        bool IsInJobResoreList { get; set; }
        /// <summary>
        /// LsmID is an Int16 here but a DataPrimitif&lt;string&gt; on IDATimelineElem, so copying
        /// between the two needs a conversion in each direction.
        /// </summary>
        Int16 LsmID { get; set; }
        UInt32 LsmSerialNum { get; set; }
        Int32 MediaItemID { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        Int32 MSListID { get; set; }
        string Name { get; set; }
        CIPRemoteConstants.AssetItemSLSMType NbChannelAV { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }
        CIPRemoteConstants.StorageType StorageType { get; set; }
        DataObject<TimeCode> TCSourceTOD { get; set; }
        DataObject<TimeCode> TCSourceUSR { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        CIPRemoteConstants.TypeMachine TypeMachine { get; set; }
        string VarID { get; set; }
        Byte VideoFormat { get; set; }
        Byte XFileStatus { get; set; }
        bool IsLight { get; set; }
    }

    #endregion

    #region Commit

    /// <summary>
    /// Adds EditTL and Options to the fourteen base members.
    /// </summary>
    internal interface IDATimelineCommitArg : IDATimelineArgBase
    {
        // Members
        HL::DataPrimitif<byte> EditTL { get; }
        HL::DataPrimitif<uint> Options { get; }
    }

    #endregion

    #region Configuration

    /// <summary>
    /// Does not extend IDATimelineArgBase, so TLVersion, Mode, NumTimeline and NumUser here are
    /// separate declarations, and code that accepts IDATimelineArgBase cannot take this type.
    /// </summary>
    internal interface IDATimelineConfigArg : IDADataObjectBase<IDATimelineConfigArg>
    {
        // Members        
        HL::DataPrimitif<byte> TLVersion { get; }
        HL::DataPrimitif<ushort> NumberOfTracks { get; }
        HL::DataPrimitif<byte> ConfigAudio { get; }
        HL::DataPrimitif<byte> Mode { get; }
        HL::DataPrimitif<byte> NumTimeline { get; }
        HL::DataPrimitif<byte> PrvWithBlackScreen { get; }
        HL::DataPrimitif<short> BitmapCmdPlayer { get; }
        HL::DataPrimitif<uint> GuardBand { get; }
        HL::DataPrimitif<short> BaseIdLsm { get; }
        HL::DataPrimitif<byte> BaseCamera { get; }
        HL::DataPrimitif<byte> BaseNumMachine { get; }
        HL::DataPrimitif<byte> NumUser { get; }
        HL::DataPrimitif<bool> Play { get; }
        HL::DataPrimitif<short> PlaySpeedN { get; }
        HL::DataPrimitif<ushort> PlaySpeedD { get; }
        HL::DataPrimitif<byte> EditorChannel { get; }
        HL::DataPrimitif<byte> PlayerChannel { get; }
        HL::DataPrimitif<byte> BrowseMode { get; }
    }

    #endregion

    #region Convert

    /// <summary>
    /// Mixes one getter-only wrapped playlist id with plain settable members that a caller can
    /// assign directly.
    /// </summary>
    internal interface IDATimelineConvertPlaylistArg : IDADataObjectBase<IDATimelineConvertPlaylistArg>
    {
        // Mebers
        HL::DataPrimitif<ushort> PLayListId { get; }
        
        /// <summary>
        /// Plain settable reference, so a caller can replace it or leave it unset, unlike the
        /// wrapped PLayListId.
        /// </summary>
        IDATimelineArg TimelineArg { get; set; }
        bool DeleteOriginalPlaylist { get; set; }
        UInt32 SerialNumberDistant { get; set; }
    }

    #endregion

    #region Delete

    /// <summary>
    /// Delete works on a range given by PointIRQIn and PointIRQOut plus a DeleteMode byte, whereas
    /// the cut arguments below carry only an in point.
    /// </summary>
    internal interface IDATimelineDeleteArg : IDATimelineArgBase
    {
        // Members
        HL::DataPrimitif<uint> PointIRQIn { get; }
        HL::DataPrimitif<uint> PointIRQOut { get; }
        HL::DataPrimitif<byte> DeleteMode { get; }
    }

    #endregion

    #region Cut

    internal interface IDATimelineCutArg : IDATimelineArgBase
    {
        // Members
        HL::DataPrimitif<uint> PointIRQIn { get; }
    }

    #endregion

    #region  Effects GPI

    /// <summary>
    /// Carries one effect's parameters together with an array of GPI entries.
    /// </summary>
    internal interface IDATimelineEffectArg : IDATimelineArgBase
    {
        // Members
        HL::DataPrimitif<uint> IrqIn { get; }
        HL::DataPrimitif<ushort> EffectDuration { get; }
        HL::DataPrimitif<byte> EffectType { get; }
        HL::DataPrimitif<ushort> EffectPos { get; }
        /// <summary>
        /// NbrTags is a byte and GPIs a separately settable array; the interface does not tie the
        /// count to GPIs.Length, and a byte can count at most 255 entries.
        /// </summary>
        HL::DataPrimitif<byte> NbrTags { get; }
        IDATimelineEffectGPI[] GPIs { get; set; }
    }

    #endregion

    #region Effects GPI Struct

    /// <summary>
    /// One GPI entry with plain settable members; it is not a data object and uses no wrapper
    /// types.
    /// </summary>
    internal interface IDATimelineEffectGPI
    {
        // Members
        UInt16 TimeLineTracks { get; set; }
        UInt32 IrqIN { get; set; }
        UInt32 Offset { get; set; }
        Byte Type { get; set; }
        /// <summary>
        /// Param is a raw byte array whose length the interface does not fix.
        /// </summary>
        Byte[] Param { get; set; }
    }

    #endregion

    #region Element

    /// <summary>
    /// Element record that repeats many IDATimelineClipInfo fields as wrappers and adds position,
    /// speed, effect, status and tag data.
    /// </summary>
    internal interface IDATimelineElem : IDADataObjectBase<IDATimelineElem>
    {
        DataPrimitif<ushort> AudioTracks { get; }
        /// <summary>
        /// BackColor and ForeColor are System.Drawing.Color values with setters, not wrapped like
        /// most other members.
        /// </summary>
        Color BackColor { get; set; }
        DataPrimitif<bool> Black { get; }
        DataPrimitif<int> ClipID { get; }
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
        Color ForeColor { get; set; }
        DataPrimitif<byte> FreezeMode { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<uint> IRQDuration { get; }
        DataPrimitif<uint> IRQIn { get; }
        DataPrimitif<bool> IsInJobRestoreList { get; }
        /// <summary>
        /// Locators and each tag list are settable List&lt;IDATimelineTag&gt; references, so a
        /// caller can swap the whole list as well as edit its contents.
        /// </summary>
        List<IDATimelineTag> Locators { get; set; }
        DataPrimitif<uint> LsmElemNum { get; }
        DataPrimitif<string> LsmID { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<ushort> LsmTimeLineNum { get; }
        DataPrimitif<ushort> LsmTrackNum { get; }
        DataPrimitif<int> MediaItemID { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> Muted { get; }
        /// <summary>
        /// Wraps the same enum as IDATimelineClipInfo.NbChannelAV, with byte as the second type
        /// argument, while ClipInfo holds the bare enum.
        /// </summary>
        DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get; }
        DataPrimitif<ushort> PercentageCopiing { get; }
        DataPrimitif<ushort> SourceTracks { get; }
        DataPrimitif<ushort> SpeedD { get; }
        DataPrimitif<short> SpeedN { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        DataPrimitif<ushort> Status { get; }
        DataPrimitif<uint> Synchro { get; }
        DataPrimitif<string> SynchronizeGUID { get; }
        List<IDATimelineTag> TagsEffectGPI { get; set; }
        List<IDATimelineTag> TagsGPI { get; set; }
        
        DataPrimitif<ushort> TagSize { get; }
        
        List<IDATimelineTag> TagsLevelIn { get; set; }
        List<IDATimelineTag> TagsLevelOut { get; set; }
        List<IDATimelineTag> TagsSwap { get; set; }
        
        DataObject<TimeCode> TCIn { get; }
        DataObject<TimeCode> TCOut { get; }
        DataObject<TimeCode> TCSourceTOD { get; }
        DataObject<TimeCode> TCSourceUSR { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> TcTypeTransmitted { get; }
        DataPrimitif<int> TimelineTrackID { get; }
        DataPrimitif<byte> TLVersion { get; }
        /// <summary>
        /// Track and TypeMachine are plain settable members rather than wrappers.
        /// </summary>
        IDATimelineTrack Track { get; set; }
        CIPRemoteConstants.TypeMachine TypeMachine { get; set; }
        DataPrimitif<bool> UseClipName { get; }
        DataPrimitif<byte> UserType { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> VideoFormat { get; }
    }

    #endregion

    #region Element

    /// <summary>
    /// Element operations returning ReturnCode, or ReturnCodeGeneric for GetIrqIns. Most address
    /// elements by serial number, timeline number, track flags and IRQ positions rather than by an
    /// element object; UpdateLabel takes an id instead.
    /// </summary>
    internal interface IDATimelineElemStatic
    {
        // Member
        ReturnCode UpdateStatus(UInt32 _serialNum, short _numTimeline, string _louthID, Byte _status);
        ReturnCode UpdateToMove(uint? _irqIn, uint? _irqOut, uint _serialNum, short _numTimeline, short _trackFlags, short _toMove);
        /// <summary>
        /// Update and UpdateTCs take the timeline number, and Update also takes _speedD, as Int16,
        /// whereas IDATimelineElem exposes LsmTimeLineNum and SpeedD as ushort. Values above 32767
        /// therefore need a conversion before they fit these parameters.
        /// </summary>
        ReturnCode Update(UInt16 _lsmElemNum, TimeCode _tcIn, TimeCode _tcOut, Int16 _speedN, Int16 _speedD, Byte _effectType,
               UInt16 _effectDuration, UInt16 _effectPos, string _clipLouthID, UInt32 _fieldShortIn, UInt32 _fieldShortOut, Byte _tcTypeTransmitted, UInt32 _irqIn,
               CIPRemoteConstants.SQLStatus _status, UInt32 _LsmSerialNum, Int16 _lsmTimeLineNum, Int16 _trackFlags);
        ReturnCode UpdateTCs(TimeCode _tcIn, TimeCode _tcOut, UInt32 _irqIn, UInt32 _lsmSerialNum, Int16 _lsmTimeLineNum, Int16 _trackFlags, CIPRemoteConstants.SQLStatus _status);

        ReturnCode UpdateLabel(Int32 _id, string _label);
        /// <summary>
        /// Optional-parameter defaults come from the compile-time type called, so a call through
        /// this interface with only timeline and serial number passes null for both IRQ bounds, the
        /// track flags and the status.
        /// </summary>
        ReturnCode Delete(UInt16 _timelineNum, UInt32 _serialNum, uint? _irqIn = null, uint? _irqOut = null, short? _trackFlags = null, CIPRemoteConstants.SQLStatus? _status = null);
        ReturnCode DeleteForMergeBlack(UInt16 _timelineNum, UInt32 _serialNum, uint? _irqIn = null, uint? _irqOut = null, short? _trackFlags = null, CIPRemoteConstants.SQLStatus? _status = null);
        /// <summary>
        /// Takes a signed Int32 offset and a nullable out point; OffsetAndUpdateTrackID below
        /// requires both points and also receives the new track id.
        /// </summary>
        ReturnCode Offset(UInt32 _irqIn, uint? _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags, Int32 _offset);
        ReturnCode OffsetForMove(UInt32 _irqIn, uint? _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags, short? _toMove, Int32 _offset);
        ReturnCode OffsetAndUpdateTrackID(UInt32 _irqIn, UInt32 _irqOut, UInt32 _lsmSerialNum, Int16 _numTimeline, Int16 _trackFlags, Int32 _newTrackID, Int32 _offset);
        /// <summary>
        /// Unlike the other offset methods, takes an unsigned UInt64 offset and selects by clip id
        /// and timecode type instead of by position.
        /// </summary>
        ReturnCode OffsetTCs(UInt64 _offset, string _clipLouthID, CIPRemoteConstants.TC_PRIMARY _tcType);
        /// <summary>
        /// The list of IRQ values is returned inside ReturnCodeGeneric, so callers read it from
        /// that result object.
        /// </summary>
        ReturnCodeGeneric<List<UInt32>> GetIrqIns(UInt32 _irqIn, UInt32 _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags);
    }

    #endregion

    #region ElementTransfert

    /// <summary>
    /// TLObject is typed as object, so consumers must cast it; the interface does not link that
    /// cast to the Type byte.
    /// </summary>
    internal interface IDATimelineElemTransfert : IDADataObjectBase<IDATimelineElemTransfert>
    {
        // Member
        byte Type { get; set; }
        object TLObject { get; set; }
    }

    #endregion

    #region Extend

    /// <summary>
    /// Carries both an extend point and a selected edit point, a ClipCreation flag, and two signed
    /// offsets, OffsetFld and OffsetIrq.
    /// </summary>
    internal interface IDATimelineExtendArg : IDATimelineArgBase
    {
        // Members
        HL::DataPrimitif<uint> ExtendPointIRQ { get; }
        HL::DataPrimitif<uint> SelectedEditPointIrq { get; }
        HL::DataPrimitif<byte> ExtendMode { get; }
        HL::DataPrimitif<bool> ClipCreation { get; }
        HL::DataPrimitif<int> OffsetFld { get; }
        HL::DataPrimitif<int> OffsetIrq { get; }
    }

    #endregion

    #region GrowingClip

    /// <summary>
    /// NbIdLouth is a byte and LouthIDs a settable string array; the interface does not tie the
    /// count to the array length.
    /// </summary>
    internal interface IDATimelineGrowingClipArg : IDADataObjectBase<IDATimelineGrowingClipArg>
    {
       // Mebers
        HL::DataPrimitif<byte> NbIdLouth { get; }
        String[] LouthIDs { get; set; }
    }

    #endregion

    #region  GC Notify

    /// <summary>
    /// NbGC is a byte count beside a settable GCInfo array, again with no link between them
    /// enforced here.
    /// </summary>
    internal interface IDATimelineGCNotify : IDADataObjectBase<IDATimelineGCNotify>
    {
        HL::DataPrimitif<byte> Instance { get; }
        HL::DataPrimitif<byte> NumUser { get; }
        HL::DataPrimitif<uint> TicketUser { get; }
        HL::DataPrimitif<byte> NbGC { get; }
        IDATimelineGCInfo[] GCInfo { get; set; }
    }

    #endregion

    #region GC Info

    /// <summary>
    /// TCTypeTransmitted is a raw byte here, while IDATimelineElem wraps TC_PRIMARY in a DataEnum
    /// for its member of the same name.
    /// </summary>
    internal interface IDATimelineGCInfo : IDADataObjectBase<IDATimelineGCInfo>
    {
       // Members
        HL::DataPrimitif<string> LouthID { get; }
        HL::DataPrimitif<byte> Percent { get; }
        HL::DataPrimitif<byte> TCTypeTransmitted { get; }
        HL::DataObject<TimeCode> TCOut { get; }
    }

    #endregion

    #region HeaderNotify

    /// <summary>
    /// Header notification that, beyond the user and ticket fields of the GC notification, carries
    /// name, VarID, track count, reference timecode, duration, effect defaults, return and error
    /// codes and a 64-bit checksum.
    /// </summary>
    internal interface IDATimelineHeaderNotify : IDADataObjectBase<IDATimelineHeaderNotify>
    {
        // Member
        HL::DataPrimitif<byte> Version { get; }
        HL::DataPrimitif<byte> NoficationType { get; }
        HL::DataPrimitif<byte> Instance { get; }
        HL::DataPrimitif<byte> NumUser { get; }
        HL::DataPrimitif<uint> TicketUser { get; }
        /// <summary>
        /// NumTimeline is UInt16 here, whereas IDATimelineArgBase and the configuration arguments
        /// use a byte.
        /// </summary>
        HL::DataPrimitif<UInt16> NumTimeline { get; }
        HL::DataPrimitif<string> Name { get; }
        /// <summary>
        /// VarId_Size is a separate byte beside VarID; nothing in the interface ties it to VarID's
        /// length.
        /// </summary>
        HL::DataPrimitif<byte> VarId_Size { get; }
        HL::DataPrimitif<string> VarID { get; }
        HL::DataPrimitif<byte> ReadOnly { get; }
        HL::DataPrimitif<ushort> TrackNumber { get; }
        HL::DataObject<TimeCode> TimeLineRefTimeCode { get; }
        HL::DataPrimitif<uint> EffectiveDuration { get; }
        HL::DataPrimitif<byte> AudioConfiguration { get; }
        HL::DataPrimitif<byte> DefaultEffect { get; }
        HL::DataPrimitif<UInt16> DefaultEffectDuration { get; }
        /// <summary>
        /// Named ReturnCode but typed DataPrimitif&lt;UInt16&gt;, not the ReturnCode type returned
        /// by the IDATimelineElemStatic methods.
        /// </summary>
        HL::DataPrimitif<UInt16> ReturnCode { get; }
        HL::DataPrimitif<UInt16> ErrorCode { get; }
        HL::DataPrimitif<UInt64> CheckSumTimeLine { get; }
    }

    #endregion
}
