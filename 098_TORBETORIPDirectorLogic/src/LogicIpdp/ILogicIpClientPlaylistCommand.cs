/*
 * Declares the playlist editing commands sent to one machine and application: changes to playlists
 * and elements, aux tracks, loops, tags, online and offline copies, revisions and import. Most
 * operations come in two overloads that differ only by an ILogicTimeStamp placed right after the
 * application type, and most hand back a uint ticket through an out parameter. The last group of
 * calls names a playlist by serial number and GUID, and the others name it by a numeric playlist
 * ID whose type is sometimes uint and sometimes int.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	internal interface ILogicIpClientPlaylistCommand
	{
		// interface internal
		ReturnCode ModifyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, IDAIpdBasedPlaylistItem _playlistInfo, out uint _Ticket);
		ReturnCode ModifyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, IDAIpdBasedPlaylistItem _playlistInfo, out uint _Ticket);

		/// <summary>
		/// Inserting takes the element data together with a destination SQL ID, an append group, a
		/// restore action and the list of tags to attach.
		/// </summary>
		ReturnCode InsertElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, IDAIpdBasedPlaylistElem _elemPLData, int _IDSQLDest
			, int _AppendGroupID, List<IDAIpdBasedPlaylistTag> _Tags
			, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist
			, int _UserID, out uint _Ticket);
		ReturnCode InsertElemPlaylist (uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, IDAIpdBasedPlaylistElem _elemPLData, int _IDSQLDest
			, int _AppendGroupID, List<IDAIpdBasedPlaylistTag> _Tags
			, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist
			, int _UserID, out uint _Ticket);
		/// <summary>
		/// ModifyElemPlaylist and modifyAllElemPlaylist below have the same signature, so only the
		/// name tells them apart; both take one IDAIpdBasedPlaylistElem.
		/// </summary>
		ReturnCode ModifyElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID
			, IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket);
		ReturnCode ModifyElemPlaylist(uint _MachineID, LogicSocketStaticType 
			_ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID, IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket);
		ReturnCode modifyAllElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID
			, IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket);
		ReturnCode modifyAllElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket);
		/// <summary>
		/// Removal names a span through a first and a last element ID, and both are uint like the
		/// playlist ID.
		/// </summary>
		ReturnCode RemoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, out uint _Ticket);
		ReturnCode RemoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, out uint _Ticket);
		/// <summary>
		/// Moving takes the same first and last IDs plus an insertion element, a destination SQL ID
		/// and append group, and an internal loop ID with a ushort run count that cannot exceed
		/// 65535.
		/// </summary>
		ReturnCode MoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert
			, int _IDSQLDest, int _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket);
		ReturnCode MoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, ILogicTimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert
			, int _IDSQLDest, int _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket);
		/// <summary>
		/// The aux track is set from an IDAIDLSMEx clip ID, while removal below needs only the
		/// playlist ID.
		/// </summary>
		ReturnCode ModifyAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, IDAIDLSMEx _LsmClipID, out uint _Ticket);
		ReturnCode ModifyAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, IDAIDLSMEx _LsmClipID, out uint _Ticket);
		ReturnCode RemoveAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, out uint _Ticket);
		ReturnCode RemoveAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, out uint _Ticket);
		/// <summary>
		/// Apart from the playlist ID, _KeepOfflineCopy is the only option that clearing takes.
		/// </summary>
		ReturnCode ClearPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistID, bool _KeepOfflineCopy, out uint _Ticket);
		ReturnCode ClearPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, bool _KeepOfflineCopy, out uint _Ticket);
		/// <summary>
		/// Copying names a source and a destination playlist, and _merge is a byte rather than a
		/// bool.
		/// </summary>
		ReturnCode CopyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _playlistIDSrc, uint _playlistIDDest, byte _merge, out uint _Ticket);
		ReturnCode CopyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistIDSrc, uint _playlistIDDest, byte _merge, out uint _Ticket);
		/// <summary>
		/// Creation takes no playlist ID. It takes an IDALsmSerialNum, the playlist description and
		/// a user ID instead.
		/// </summary>
		ReturnCode CreatePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, IDALsmSerialNum _LsmSerialNum, IDAIpdBasedPlaylistItem _playlistInfo, int _UserID, out uint _Ticket);
		ReturnCode CreatePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, IDALsmSerialNum _LsmSerialNum, IDAIpdBasedPlaylistItem _playlistInfo, int _UserID, out uint _Ticket);
		/// <summary>
		/// makeOnline names its playlist by an int _IPPlaylistID instead of the uint used above, so
		/// callers holding the other form must convert. It also carries an operation type, an
		/// original playlist ID with a flag for deleting it, a restore action, and a source machine
		/// ID beside the target machine.
		/// </summary>
		ReturnCode makeOnline(uint _MachineID, LogicSocketStaticType _ApplicationID
			, int _IPPlaylistID, IDAIpdBasedPlaylistItem _PlaylistInfo, int _typeOperation
			, IDALsmSerialNum _LsmSerialNum, int _userID
			, int _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist
			, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _srcMachineID , out uint _Ticket
			);
		ReturnCode makeOnline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, int _IPPlaylistID, IDAIpdBasedPlaylistItem _PlaylistInfo, int _typeOperation
			, IDALsmSerialNum _LsmSerialNum, int _userID
			, int _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist
			, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _srcMachineID, out uint _Ticket
			);
		/// <summary>
		/// The offline update and delete notices take an int playlist ID, return only a ReturnCode
		/// and yield no ticket.
		/// </summary>
		ReturnCode playlistOfflineUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID);
		ReturnCode playlistOfflineUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _IPPlaylistID);
		ReturnCode playlistOfflinedeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID);
		ReturnCode playlistOfflinedeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _IPPlaylistID);
		/// <summary>
		/// Appending takes an insertion element ID and a restore action. Unlike InsertElemPlaylist,
		/// it takes no destination SQL ID, append group or tags.
		/// </summary>
		ReturnCode appendElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID
				, uint _elemPLIDInsert, IDAIpdBasedPlaylistElem _elemPLData, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist
				, out uint _Ticket);
		ReturnCode appendElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp
			, uint _playlistID, uint _elemPLIDInsert, IDAIpdBasedPlaylistElem _elemPLData, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist
			, out uint _Ticket);
		/// <summary>
		/// Tag calls name the element by its int SQL ID rather than by playlist and element number,
		/// and insert, modify and remove share one signature.
		/// </summary>
		ReturnCode insertTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, int _elemIdSql, IDAIpdBasedPlaylistTag _tag, out uint _Ticket);
		ReturnCode insertTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _elemIdSql, IDAIpdBasedPlaylistTag _tag, out uint _Ticket);
		ReturnCode modifyTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, int _elemIdSql, IDAIpdBasedPlaylistTag _tag, out uint _Ticket);
		ReturnCode modifyTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _elemIdSql, IDAIpdBasedPlaylistTag _tag, out uint _Ticket);
		ReturnCode removeTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, int _elemIdSql, IDAIpdBasedPlaylistTag _tag, out uint _Ticket);
		ReturnCode removeTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _elemIdSql, IDAIpdBasedPlaylistTag _tag, out uint _Ticket);
		/// <summary>
		/// AddLoop sets the span by first and last element IDs and a ushort run count and takes no
		/// IDALsmSerialNum. UpdateLoop and RemoveLoop do take one, and they name the loop by its
		/// internal ID instead.
		/// </summary>
		ReturnCode AddLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistNum
			, uint _idFirstElemInLoop, uint _idLastElemInLoop, ushort _nbRunLoop, out uint _Ticket);
		ReturnCode AddLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistNum
			, uint _idFirstElemInLoop, uint _idLastElemInLoop, ushort _nbRunLoop, out uint _Ticket);
		ReturnCode UpdateLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum
			, uint _playlistNum, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket);
		ReturnCode UpdateLoop (uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum
			, uint _playlistNum, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket);
		ReturnCode RemoveLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum
			, uint _playlistNum, uint _idInternalLoop, out uint _Ticket);
		ReturnCode RemoveLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum
			, uint _playlistNum, uint _idInternalLoop, out uint _Ticket);
		/// <summary>
		/// From here on the playlist is named by a uint serial number and a GUID. Checking a
		/// modification carries a log string and two flags, one for undo/redo and one for replacing
		/// the last revision, and it yields a ticket.
		/// </summary>
		ReturnCode CheckPlaylistModification(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _serialNumber, Guid _plItemGuid, string _log, bool _withUndoRedo, bool _replaceLastRevision, out uint _Ticket);
		/// <summary>
		/// Fetching a revision, Undo, Redo and InitStateMachine return only a ReturnCode; none of
		/// them yields a ticket or has a timestamp overload.
		/// </summary>
		ReturnCode GetPlaylistRevision(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _serialNumber, Guid _plItemGuid, int _revision);
		ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _serialNumber, Guid _plItemGuid);
		ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _serialNumber, Guid _plItemGuid);
		ReturnCode InitStateMachine(uint _MachineID, LogicSocketStaticType _ApplicationID
			, uint _serialNumber, Guid _plItemGuid);
		/// <summary>
		/// Import works from two path strings, a source file and a destination, and has no
		/// timestamp overload.
		/// </summary>
		ReturnCode ImportPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID
			, string _filePath, string _destPath, out uint _Ticket);
	}
}
