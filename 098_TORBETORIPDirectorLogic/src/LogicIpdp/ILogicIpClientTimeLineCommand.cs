/*
 * Declares an assembly-internal contract of timeline, undo, tag, track and player requests. Each
 * request is addressed by a uint machine ID, a LogicSocketStaticType application ID, an
 * IDALsmSerialNum and, in most members, a byte instance. Every member returns a ReturnCode and
 * hands back a uint through the out parameter _Ticket, so one call yields both a status and a
 * ticket. Most operations come as a pair whose second form inserts an ILogicTimeStamp right after
 * _ApplicationID and keeps every later parameter in the same order. A non-abstract implementing
 * class must supply every overload, because none of these members has a body.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The interface has no access modifier, so it defaults to internal: only types in the same
    /// assembly can implement or reference it. Every implementation must assign _Ticket on each
    /// path that returns normally, because C# requires out parameters to be definitely assigned
    /// before return.
    /// </summary>
    interface ILogicIpClientTimeLineCommand
    {
        /// <summary>
        /// This is the base form of the common shape: machine, application, FIFO flag, serial
        /// number and instance, then the operation's own payload, then _userID and finally out
        /// _Ticket. The IDATimelineArg payload is shared by ClearTimeline, DeleteTimeline,
        /// UpdateTimeline, MergeBlackClips and the AirEdit timeline create, delete and flush
        /// members.
        /// </summary>
        ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        /// <summary>
        /// In this timestamped twin, the only change from the previous member is an ILogicTimeStamp
        /// as the third argument. Converting a call between the two means adding or dropping that
        /// one argument, and every later positional argument shifts by one.
        /// </summary>
        ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        /// <summary>
        /// Takes both the IDATimelineArg payload and a separate int _TimelineID, placed after the
        /// payload and before _userID. Neither is optional, so callers must supply both.
        /// </summary>
        ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket);
        ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket);
        ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        /// <summary>
        /// Uses IDATimelineConfigArg instead of IDATimelineArg. A configuration payload is
        /// therefore typed apart from the timeline payload and will not compile as an argument to
        /// the create, clear or update members.
        /// </summary>
        ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, int _userID, out uint _Ticket);
        ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, int _userID, out uint _Ticket);
        /// <summary>
        /// This is the widest signature in the contract. After the IDATimelineInfoCopy payload and
        /// _userID come an int array of bin IDs, three bool switches (_copyShortLong, _move,
        /// _moveForceDelete), a uint _numMachineClientIPAlt, a byte _applicationILogiclt and an
        /// input uint _ticketClient, all before out _Ticket. _applicationILogiclt is a plain byte
        /// rather than a LogicSocketStaticType. _numMachineClientIPAlt and _ticketClient share the
        /// uint type, so swapping them positionally still compiles.
        /// </summary>
        ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, uint _numMachineClientIPAlt, byte _applicationILogiclt, uint _ticketClient, out uint _Ticket);
        ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, uint _numMachineClientIPAlt, byte _applicationILogiclt, uint _ticketClient, out uint _Ticket);
        /// <summary>
        /// Shares the IDATimelineInfoCopy payload type with CopyTimeline but takes none of its bin,
        /// move or client-ticket arguments.
        /// </summary>
        ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, out uint _Ticket);
        ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, out uint _Ticket);
        /// <summary>
        /// Undo, Redo, ClearUndo and EndMultipleCommand take no payload beyond the addressing
        /// arguments and _userID. Their target is fixed entirely by machine, application, serial
        /// number and instance.
        /// </summary>
        ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        /// <summary>
        /// Adds a UInt16 _TimeLineNum after the instance, whereas getAllTimelines takes its
        /// _TimelineNum as a byte. A value such as 300 fits here but must be narrowed, changing its
        /// value, before it can be passed to getAllTimelines.
        /// </summary>
        ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, UInt16 _TimeLineNum, int _userID, out uint _Ticket);
        ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, UInt16 _TimeLineNum, int _userID, out uint _Ticket);
        ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        /// <summary>
        /// Besides the IDATimelineConvertPlaylistArg payload, it takes an int array of bin IDs and
        /// two strings, _timelineName and _varID. All three come after _userID rather than next to
        /// the payload.
        /// </summary>
        ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, int[] _binIds, string _timelineName, string _varID, out uint _Ticket);
        ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, int[] _binIds, string _timelineName, string _varID, out uint _Ticket);
        /// <summary>
        /// The owner is an unsigned UInt32 _owner while the acting user stays a signed int _userID.
        /// Because the types differ, transposing the two needs an explicit cast and will not
        /// compile by accident.
        /// </summary>
        ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, UInt32 _owner, int _userID, out uint _Ticket);

        ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, UInt32 _owner, int _userID, out uint _Ticket);
        ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket);
        /// <summary>
        /// These AirEdit members (timeline create, delete and flush, element insert and mute) come
        /// as ordinary name-based pairs. By contrast, the element delete, cut, extend and effect
        /// members select air-edit in their timestamped forms through a trailing bool.
        /// </summary>
        ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode DeleteTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket);
        ReturnCode DeleteTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket);
        /// <summary>
        /// Has no non-AirEdit counterpart in this interface. It takes the same IDATimelineArg
        /// payload as the timeline create and delete members.
        /// </summary>
        ReturnCode FlushTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        ReturnCode FlushTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket);
        /// <summary>
        /// AirEdit insert members take IDATimelineInsertAirEditArg, a different type from the
        /// IDATimelineInsertArg used by InsertElemOverwrite and InsertElemInsert. A payload built
        /// for one family cannot be passed to the other.
        /// </summary>
        ReturnCode InsertElemOverwriteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemOverwriteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemInsertAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemInsertAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, int _userID, out uint _Ticket);
        /// <summary>
        /// Reuses IDATimelineInsertAirEditArg, the payload type of the two AirEdit insert members,
        /// rather than a type of its own.
        /// </summary>
        ReturnCode MuteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode MuteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemOverwrite(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemOverwrite(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemInsert(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, int _userID, out uint _Ticket);
        ReturnCode InsertElemInsert(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertArg _TimelineInsert, int _userID, out uint _Ticket);
        /// <summary>
        /// This is the first of five element operations (DeleteElem, CutElem, ExtendElemIn,
        /// ExtendElemOut and UpdateEffect) that have three members instead of a pair. They are this
        /// plain untimestamped form, an untimestamped AirEdit-named form, and a single timestamped
        /// form ending in bool _airEdit. No timestamped AirEdit-named method exists for these, so a
        /// timestamped air-edit request has to go through the flag.
        /// </summary>
        ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineDeleteArg _TimelineDelete, int _userID, out uint _Ticket);

        /// <summary>
        /// Has exactly the same parameters as the plain DeleteElem. Without a timestamp, the method
        /// name alone is what separates the air-edit request from the normal one.
        /// </summary>
        ReturnCode DeleteElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineDeleteArg _TimelineDelete, int _userID, out uint _Ticket);

        /// <summary>
        /// _airEdit follows the out _Ticket argument, so a positional call must pass out _Ticket
        /// before the flag. With C# named arguments the order is free.
        /// </summary>
        ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineDeleteArg _TimelineDelete, int _userID, out uint _Ticket,bool _airEdit);
        ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, out uint _Ticket);
        ReturnCode CutElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, out uint _Ticket);

        /// <summary>
        /// Takes IDATimelineCutArg and, like the timestamped DeleteElem, ends with _airEdit after
        /// out _Ticket.
        /// </summary>
        ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, out uint _Ticket,bool _airEdit);
        /// <summary>
        /// ExtendElemIn, ExtendElemOut and Roll all take IDATimelineExtendArg, so one payload
        /// object type fits all three. Only the two extend operations have AirEdit variants and an
        /// _airEdit flag; Roll is an ordinary timestamp pair.
        /// </summary>
        ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket);
        ReturnCode ExtendElemInAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket);
        ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket, bool _airEdit);
        ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket);
        ReturnCode ExtendElemOutAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket);
        ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket,bool _airEdit);
        ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket);
        ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket);
        ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMoveArg _TimelineMoveArg, int _userID, out uint _Ticket);
        ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMoveArg _TimelineMoveArg, int _userID, out uint _Ticket);
        /// <summary>
        /// Slip and Slide take distinct argument types, IDATimelineSlipArg and IDATimelineSlideArg,
        /// and neither has an AirEdit form or an _airEdit flag.
        /// </summary>
        ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlipArg _TimelineSlip, int _userID, out uint _Ticket);
        ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlipArg _TimelineSlip, int _userID, out uint _Ticket);
        ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlideArg _TimelineSlide, int _userID, out uint _Ticket);
        ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlideArg _TimelineSlide, int _userID, out uint _Ticket);
        /// <summary>
        /// Takes an IDATimelineReplaceArg payload and comes only as a plain and timestamped pair,
        /// without an AirEdit variant.
        /// </summary>
        ReturnCode Replace(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineReplaceArg _TimelineReplace, int _userID, out uint _Ticket);
        ReturnCode Replace(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineReplaceArg _TimelineReplace, int _userID, out uint _Ticket);
        /// <summary>
        /// This is the last of the five three-member element operations. Its timestamped form again
        /// puts _airEdit after out _Ticket.
        /// </summary>
        ReturnCode UpdateEffect(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, int _userID, out uint _Ticket);
        ReturnCode UpdateEffectAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, int _userID, out uint _Ticket);
        ReturnCode UpdateEffect(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, int _userID, out uint _Ticket, bool _airEdit);
        /// <summary>
        /// Unlike its neighbours, it takes no _Instance: after the serial number come byte _Player,
        /// Int16 _Tracks and byte _Muted. _Muted is a byte, not a bool, so callers pass a number
        /// rather than true or false.
        /// </summary>
        ReturnCode MuteTrack(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Player, Int16 _Tracks, byte _Muted, int _userID, out uint _Ticket);
        ReturnCode MuteTrack(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Player, Int16 _Tracks, byte _Muted, int _userID, out uint _Ticket);
        /// <summary>
        /// Takes both _Instance and _Player. This untimestamped form declares _Tracks as a byte,
        /// while the timestamped form declares it as Int16, the same type MuteTrack uses. A track
        /// value such as 300 is therefore only expressible through the timestamped overload.
        /// </summary>
        ReturnCode TrackSelected(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Tracks, int _userID, out uint _Ticket);
        ReturnCode TrackSelected(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, Int16 _Tracks, int _userID, out uint _Ticket);
        /// <summary>
        /// Takes an IDATimelineSpeedArg and, unlike UpdateEffect, has neither an AirEdit-named form
        /// nor an _airEdit flag.
        /// </summary>
        ReturnCode UpdateSpeed(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSpeedArg _TimelineSpeed, int _userID, out uint _Ticket);
        ReturnCode UpdateSpeed(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSpeedArg _TimelineSpeed, int _userID, out uint _Ticket);
        /// <summary>
        /// All eight tag members, from AddTag through ResetRangeTag, take the same
        /// IDATimelineTagArg payload. The method chosen, not the payload type, decides which tag
        /// request is made, and the compiler will not catch a call to the wrong one.
        /// </summary>
        ReturnCode AddTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode AddTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode RemoveTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode RemoveTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode UpdateTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode UpdateTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode OffsetTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode OffsetTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode UpdateRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode UpdateRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode AudioLevelRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode AudioLevelRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode RemoveRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode RemoveRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket);
        /// <summary>
        /// Its _TimelineNum is a byte, so it ranges from 0 to 255. The name starts lower-case, as
        /// makeOnline's does.
        /// </summary>
        ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, int _userID, out uint _Ticket);
        ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, int _userID, out uint _Ticket);
        /// <summary>
        /// This is the only member without an _AddInFifo flag, and it has no timestamped overload.
        /// It identifies its target by int _IPTimelineID plus an int _typeOperation. Its instance,
        /// named _instanceNb, comes after _userID rather than after the serial number, so argument
        /// lists copied positionally from other members will not line up.
        /// </summary>
        ReturnCode makeOnline(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPTimelineID, int _typeOperation, IDALsmSerialNum _LsmSerialNum, int _userID, byte _instanceNb, out uint _Ticket);
        /// <summary>
        /// OSDDisplayMode, OSDSetIn, OSDSetOut and OSDClearInOut address a byte _Player in addition
        /// to _Instance. OSDDisplayMode adds a byte _Mode, OSDSetIn and OSDSetOut add a UInt32
        /// (_IrqIn, _IrqOut), and OSDClearInOut adds nothing further.
        /// </summary>
        ReturnCode OSDDisplayMode(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, int _userID, out uint _Ticket);
        ReturnCode OSDDisplayMode(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, int _userID, out uint _Ticket);
        ReturnCode OSDSetIn(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, UInt32 _IrqIn, int _userID, out uint _Ticket);
        ReturnCode OSDSetIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, UInt32 _IrqIn, int _userID, out uint _Ticket);
        ReturnCode OSDSetOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, UInt32 _IrqOut, int _userID, out uint _Ticket);
        ReturnCode OSDSetOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, UInt32 _IrqOut, int _userID, out uint _Ticket);
        ReturnCode OSDClearInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, int _userID, out uint _Ticket);
        ReturnCode OSDClearInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, int _userID, out uint _Ticket);
        /// <summary>
        /// Takes no _Player, only a byte _OnOff, the same shape SetE2A uses. As a byte, the
        /// declared type admits 256 values rather than two.
        /// </summary>
        ReturnCode OSDOnAir(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket);
        ReturnCode OSDOnAir(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket);
        /// <summary>
        /// MergeTimeline, Commit, RequestGCProgress and Pull each take a dedicated argument type
        /// (IDATimelineMergeArg, IDATimelineCommitArg, IDATimelineGrowingClipArg,
        /// IDATimelinePullArg) that no other member shares.
        /// </summary>
        ReturnCode MergeTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg, int _userID, out uint _Ticket);
        ReturnCode MergeTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg, int _userID, out uint _Ticket);
        ReturnCode Commit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg, int _userID, out uint _Ticket);
        ReturnCode Commit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg, int _userID, out uint _Ticket);
        ReturnCode RequestGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg, int _userID, out uint _Ticket);
        ReturnCode RequestGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg, int _userID, out uint _Ticket);
        /// <summary>
        /// Carries a uint _serialNumMaster in addition to the IDALsmSerialNum that every member
        /// takes. It sits after the IDATimelinePullArg payload and before _userID.
        /// </summary>
        ReturnCode Pull(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg, uint _serialNumMaster, int _userID, out uint _Ticket);
        ReturnCode Pull(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg, uint _serialNumMaster, int _userID, out uint _Ticket);
        /// <summary>
        /// This is the last pair of the contract. Like OSDOnAir, it passes a byte _OnOff and no
        /// player.
        /// </summary>
        ReturnCode SetE2A(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket);
        ReturnCode SetE2A(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket);
    }
}
