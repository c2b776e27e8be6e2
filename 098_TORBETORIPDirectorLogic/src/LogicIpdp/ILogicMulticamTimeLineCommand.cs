/*
 * Declares the multicam timeline commands of the logic layer: each returns a ReturnCode and hands
 * back a uint ticket through an out parameter. Almost every operation comes as a pair of
 * overloads. One omits the time stamp; the other inserts an ILogicTimeStamp as the third argument
 * and keeps the rest of the list unchanged. Every command starts with a machine ID, a
 * LogicSocketStaticType application ID, the _AddInFifo flag and an IDALsmSerialNum, and most then
 * take an instance byte. Payloads are IDA argument objects from the DADataObject namespace, so
 * callers build them before calling.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Being internal, this interface can be implemented and called only from inside its own
    /// assembly. Adding a member here breaks every implementing class until it supplies the new
    /// method. Because each member returns the ticket through an out parameter, C# requires every
    /// implementation to assign _Ticket on every return path, so a caller can read it whatever
    /// ReturnCode comes back.
    /// </summary>
    internal interface ILogicMulticamTimeLineCommand
    {
        /// <summary>
        /// Takes only the instance byte, while getAllTimelines below also takes a byte
        /// _TimelineNum; the two names differ only by "Num", so check which one a call site means.
        /// </summary>
        ReturnCode getAllNumTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        /// <summary>
        /// Untimestamped overloads have a bool third and timestamped ones an ILogicTimeStamp. A
        /// null literal in the third position can therefore only bind to the timestamped overload,
        /// because bool does not accept null.
        /// </summary>
        ReturnCode getAllNumTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        /// <summary>
        /// The timeline number here is a ushort, while getAllTimelines takes a byte. A timeline
        /// such as 300 fits this parameter, but an unchecked cast to byte for getAllTimelines would
        /// yield 44 (300 − 256).
        /// </summary>
        ReturnCode GetInfoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum, out uint _Ticket);
        ReturnCode GetInfoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum, out uint _Ticket);
        /// <summary>
        /// _TimelineNum is a byte, so only values 0 to 255 can be passed, unlike the ushort numbers
        /// taken by GetInfoTimeline and SaveUndo.
        /// </summary>
        ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, out uint _Ticket);
        ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, out uint _Ticket);
        /// <summary>
        /// askNotifyTimelines and stopNotifyTimelines carry no _Instance argument, unlike most
        /// commands here, so a call can't name an instance; the timestamped forms add only the time
        /// stamp.
        /// </summary>
        ReturnCode askNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket);
        ReturnCode askNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket);
        ReturnCode stopNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket);
        ReturnCode stopNotifyTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket);
        /// <summary>
        /// getNbElemTimelines has the same short argument list as the notify pair, with no instance
        /// and no payload.
        /// </summary>
        ReturnCode getNbElemTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket);
        ReturnCode getNbElemTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, out uint _Ticket);
        /// <summary>
        /// IDATimelineArg is the payload for eight operations: create, clear, delete, update and
        /// MergeBlackClips here, plus the create, delete and flush air-edit commands further down.
        /// Changing that type affects all of them.
        /// </summary>
        ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        /// <summary>
        /// Configuration goes through its own IDATimelineConfigArg rather than the shared
        /// IDATimelineArg, so config fields and timeline fields are built separately.
        /// </summary>
        ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, out uint _Ticket);
        ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, out uint _Ticket);
        /// <summary>
        /// CopyTimeline and CopyTimelineStop take the same IDATimelineInfoCopy type. A caller can
        /// hold one instance and pass it to both.
        /// </summary>
        ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket);
        ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket);
        ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket);
        ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket);
        /// <summary>
        /// Undo and Redo take nothing beyond the instance byte, so the call itself names no
        /// timeline.
        /// </summary>
        ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        /// <summary>
        /// SaveUndo is the only undo-related command that takes a timeline number, as a ushort.
        /// </summary>
        ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, out uint _Ticket);
        ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, out uint _Ticket);
        /// <summary>
        /// ClearUndo has the same argument shape as Undo and Redo.
        /// </summary>
        ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        /// <summary>
        /// The conversion payload is an IDATimelineConvertPlaylistArg, a type used by no other
        /// member here.
        /// </summary>
        ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, out uint _Ticket);
        ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, out uint _Ticket);
        /// <summary>
        /// The owner is passed as a plain uint rather than as an argument object.
        /// </summary>
        ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, out uint _Ticket);
        ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, out uint _Ticket);
        /// <summary>
        /// EndMultipleCommand takes no payload beyond the shared leading arguments and the instance
        /// byte.
        /// </summary>
        ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);
        ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket);

        /// <summary>
        /// These air-edit commands are separate method names, each with its own timestamped
        /// overload. That differs from DeleteElem, CutElem, ExtendElemIn, ExtendElemOut and
        /// UpdateEffect, whose timestamped forms pick air edit through a trailing bool.
        /// </summary>
        ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode DeleteTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode DeleteTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        /// <summary>
        /// FlushTimelineAirEdit has no counterpart without the AirEdit suffix.
        /// </summary>
        ReturnCode FlushTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        ReturnCode FlushTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket);
        /// <summary>
        /// The air-edit insert, overwrite and mute commands take IDATimelineInsertAirEditArg, not
        /// the IDATimelineInsertArg used by InsertElemOverwrite and InsertElemInsert. A payload
        /// built for one group does not fit the other.
        /// </summary>
        ReturnCode InsertElemOverwriteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket);
        ReturnCode InsertElemOverwriteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket);
        ReturnCode InsertElemInsertAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket);
        ReturnCode InsertElemInsertAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket);
        /// <summary>
        /// MuteAirEdit shares the insert air-edit argument type. It has no counterpart without the
        /// suffix.
        /// </summary>
        ReturnCode MuteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket);
        ReturnCode MuteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket);


        /// <summary>
        /// Overwrite and insert come as two method names with one IDATimelineInsertArg payload
        /// type. Their air-edit forms are the separately named methods above, not a flag.
        /// </summary>
        ReturnCode InsertElemOverwrite(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, out uint _Ticket);
        ReturnCode InsertElemOverwrite(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, out uint _Ticket);
        ReturnCode InsertElemInsert(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, out uint _Ticket);
        ReturnCode InsertElemInsert(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, out uint _Ticket);
        /// <summary>
        /// DeleteElem is one of five element edits with three members instead of two. The
        /// untimestamped form has one name for a normal edit and an AirEdit-suffixed name for an
        /// air edit. The timestamped form is a single method that takes the choice as a bool.
        /// </summary>
        ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineDeleteArg _TimelineDelete, out uint _Ticket);
        /// <summary>
        /// Same argument list as the untimestamped DeleteElem; only the method name selects air
        /// edit.
        /// </summary>
        ReturnCode DeleteElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineDeleteArg _TimelineDelete, out uint _Ticket);
        /// <summary>
        /// _airEdit follows the out parameter and has no default, so a timestamped call must pass
        /// it explicitly. An example is DeleteElem(machine, app, stamp, fifo, serial, inst, arg,
        /// out ticket, true).
        /// </summary>
        ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineDeleteArg _TimelineDelete, out uint _Ticket, bool _airEdit);
        /// <summary>
        /// CutElem follows the same three-member pattern as DeleteElem, with an IDATimelineCutArg
        /// payload.
        /// </summary>
        ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCutArg _TimelineCut, out uint _Ticket);
        ReturnCode CutElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCutArg _TimelineCut, out uint _Ticket);
        /// <summary>
        /// The trailing _airEdit stands in for the CutElemAirEdit name when a time stamp is
        /// supplied.
        /// </summary>
        ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCutArg _TimelineCut, out uint _Ticket, bool _airEdit);
        /// <summary>
        /// ExtendElemIn and ExtendElemOut both take IDATimelineExtendArg. Which edge is extended
        /// comes from the method chosen, not from the argument type.
        /// </summary>
        ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket);
        ReturnCode ExtendElemInAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket);
        /// <summary>
        /// Timestamped extend-in; the trailing bool chooses between the normal and air-edit paths.
        /// </summary>
        ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket, bool _airEdit);
        ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket);
        ReturnCode ExtendElemOutAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket);
        /// <summary>
        /// Timestamped extend-out, shaped the same way as its extend-in counterpart.
        /// </summary>
        ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket, bool _airEdit);
        /// <summary>
        /// Roll reuses IDATimelineExtendArg but has no air-edit variant and no trailing flag.
        /// </summary>
        ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket);
        ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, out uint _Ticket);
        /// <summary>
        /// MoveElem, Slip, Slide and Replace each have their own argument type, and none of them
        /// has an air-edit variant.
        /// </summary>
        ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMoveArg _TimelineMoveArg, out uint _Ticket);
        ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMoveArg _TimelineMoveArg, out uint _Ticket);
        ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlipArg _TimelineSlip, out uint _Ticket);
        ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlipArg _TimelineSlip, out uint _Ticket);
        ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlideArg _TimelineSlide, out uint _Ticket);
        ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlideArg _TimelineSlide, out uint _Ticket);
        ReturnCode Replace(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineReplaceArg _TimelineReplace, out uint _Ticket);
        ReturnCode Replace(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineReplaceArg _TimelineReplace, out uint _Ticket);
        /// <summary>
        /// UpdateEffect follows the three-member pattern: this name and UpdateEffectAirEdit without
        /// a time stamp, and one timestamped method with _airEdit.
        /// </summary>
        ReturnCode UpdateEffect(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, out uint _Ticket);

        ReturnCode UpdateEffectAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, out uint _Ticket);
        /// <summary>
        /// The timestamped effect update; as with the other flag-taking edits, the bool comes after
        /// out _Ticket.
        /// </summary>
        ReturnCode UpdateEffect(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, out uint _Ticket, bool _airEdit);
        /// <summary>
        /// MuteTrack takes _Player where most commands take _Instance, and it has no instance byte
        /// at all. _Tracks is a short and _Muted a byte.
        /// </summary>
        ReturnCode MuteTrack(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Player, short _Tracks, byte _Muted, out uint _Ticket);
        ReturnCode MuteTrack(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Player, short _Tracks, byte _Muted, out uint _Ticket);
        /// <summary>
        /// TrackSelected takes both an instance byte and a player byte, followed by the track
        /// value.
        /// </summary>
        ReturnCode TrackSelected(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Tracks, out uint _Ticket);
        ReturnCode TrackSelected(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, short _Tracks, out uint _Ticket);
        /// <summary>
        /// The speed change uses IDATimelineSpeedArg. It has a plain and a timestamped overload and
        /// no air-edit form.
        /// </summary>
        ReturnCode UpdateSpeed(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSpeedArg _TimelineSpeed, out uint _Ticket);
        ReturnCode UpdateSpeed(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSpeedArg _TimelineSpeed, out uint _Ticket);
        /// <summary>
        /// IDATimelineTagArg serves eight operations: add, remove, update, offset, update range,
        /// audio-level range, remove range and reset range. Changing that type affects every tag
        /// command.
        /// </summary>
        ReturnCode AddTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode AddTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode RemoveTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode RemoveTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode UpdateTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode UpdateTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode OffsetTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode OffsetTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        /// <summary>
        /// The range-tag commands reuse the same tag argument type as the single-tag ones.
        /// </summary>
        ReturnCode UpdateRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode UpdateRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode AudioLevelRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode AudioLevelRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode RemoveRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode RemoveRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket);
        /// <summary>
        /// OSDDisplayMode, OSDSetIn, OSDSetOut and OSDClearInOut each take an instance and a player
        /// byte. OSDSetIn and OSDSetOut add a uint value (_IrqIn or _IrqOut), OSDDisplayMode adds a
        /// byte _Mode, and OSDClearInOut adds nothing.
        /// </summary>
        ReturnCode OSDDisplayMode(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, out uint _Ticket);
        ReturnCode OSDDisplayMode(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, out uint _Ticket);
        /// <summary>
        /// _IrqIn is a uint, unlike the byte and short values used by the other OSD and track
        /// commands.
        /// </summary>
        ReturnCode OSDSetIn(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn, out uint _Ticket);
        ReturnCode OSDSetIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn, out uint _Ticket);
        ReturnCode OSDSetOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut, out uint _Ticket);
        ReturnCode OSDSetOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut, out uint _Ticket);
        /// <summary>
        /// OSDClearInOut has no value argument, only the instance and player.
        /// </summary>
        ReturnCode OSDClearInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, out uint _Ticket);
        ReturnCode OSDClearInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, out uint _Ticket);
        /// <summary>
        /// OSDOnAir takes a byte _OnOff and no player byte, unlike the other OSD commands.
        /// </summary>
        ReturnCode OSDOnAir(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, out uint _Ticket);
        ReturnCode OSDOnAir(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, out uint _Ticket);
        /// <summary>
        /// The merge payload is IDATimelineMergeArg. It is separate from the IDATimelineArg used by
        /// MergeBlackClips.
        /// </summary>
        ReturnCode MergeTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg, out uint _Ticket);
        ReturnCode MergeTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg, out uint _Ticket);
        /// <summary>
        /// Commit takes its own IDATimelineCommitArg, used by no other member.
        /// </summary>
        ReturnCode Commit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg, out uint _Ticket);
        ReturnCode Commit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg, out uint _Ticket);
        /// <summary>
        /// The progress request takes an IDATimelineGrowingClipArg payload.
        /// </summary>
        ReturnCode RequestGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg, out uint _Ticket);
        ReturnCode RequestGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg, out uint _Ticket);
        /// <summary>
        /// Pull takes an IDATimelinePullArg payload and follows the usual plain and timestamped
        /// pair.
        /// </summary>
        ReturnCode Pull(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg, out uint _Ticket);
        ReturnCode Pull(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg, out uint _Ticket);
        /// <summary>
        /// SetE2A has the same argument shape as OSDOnAir: an instance byte and a byte _OnOff.
        /// </summary>
        ReturnCode SetE2A(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, out uint _Ticket);
        /// <summary>
        /// Timestamped SetE2A; as everywhere in this interface, the time stamp is the third
        /// argument.
        /// </summary>
        ReturnCode SetE2A(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, out uint _Ticket);
    }
}
