/*
 * Declares playlist change notifications for IP clients, and each call reports its outcome as a
 * ReturnCode. Most operations come in pairs. The targeted method starts with a uint machine ID and
 * a LogicSocketStaticType application ID, and its Broadcast twin takes the same remaining payload
 * without those two. Some operations exist only in Broadcast form: made-online, thumbnail done,
 * revision update and the not-managed refresh. Because the interface is internal, only code in
 * this assembly can implement or call it, and an implementer must supply every member of each
 * pair.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientPlaylistNotify
    {
        /// <summary>
        /// The LSM start and stop pair identifies the unit by an IDALsmSerialNum object.
        /// BroadcastPLMadeOnline, BroadcastPLRevisionUpdate and
        /// BroadCastXTNotManagedRefreshPlaylist pass a serial number as a plain uint instead.
        /// </summary>
        ReturnCode StartManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum);

        ReturnCode BroadcastStartManagingLsm(IDALsmSerialNum _LsmSerialNum);

        ReturnCode StopManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum);

        ReturnCode BroadcastStopManagingLsm(IDALsmSerialNum _LsmSerialNum);

        /// <summary>
        /// PLUpdated sends the Int32 playlist ID together with its Guid and the name, varID and
        /// tapeID strings. PLCreated carries the same strings but no Guid.
        /// </summary>
        ReturnCode PLUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, System.Guid _plGuid, string _name, string _varID, string _tapeID);

        ReturnCode BroadcastPLUpdated(Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, System.Guid _plGuid, string _name, string _varID, string _tapeID);

        ReturnCode PLElemInserted(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, Int32 _NewElemSQLID, System.Guid _plGuid);

        ReturnCode BroadcastPLElemInserted(Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, Int32 _NewElemSQLID, System.Guid _plGuid);

        ReturnCode PLElemMoved(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, Int32 _PlaylistItemID, System.Guid _PlGuid);

        ReturnCode BroadcastPLElemMoved(uint _Ticket, Int32 _PlaylistItemID, System.Guid _plGuid);

        /// <summary>
        /// _Merge is a byte, not a bool. The copy is described only by the Int32 source and
        /// destination playlist IDs, with no Guids.
        /// </summary>
        ReturnCode PLCopied(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _PlaylistSource, Int32 _PlaylistDest, byte _Merge, IDAIpNumOpDB _IPNumOpDB);

        ReturnCode BroadcastPLCopied(Int32 _PlaylistSource, Int32 _PlaylistDest, byte _Merge, IDAIpNumOpDB _IPNumOpDB);

        ReturnCode PLCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, string _name, string _varID, string _tapeID);

        ReturnCode BroadcastPLCreated(Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, string _name, string _varID, string _tapeID);

        /// <summary>
        /// The offline variants take no IDAIpNumOpDB, unlike the online PLCreated, PLUpdated and
        /// PLDeleted.
        /// </summary>
        ReturnCode PLOfflineCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, string _name, string _varID, string _tapeID);

        ReturnCode BroadcastPLOfflineCreated(Int32 _IPPlaylistID, string _name, string _varID, string _tapeID);

        /// <summary>
        /// This has the same parameter types as BroadcastPLOfflineCreated, since int and Int32 are
        /// one type, so the two differ only in name and both must be implemented.
        /// </summary>
        ReturnCode BroadCastPlaylistOfflineCreated(int _ID, string _name, string _varID, string _tapeID);

        ReturnCode PLDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, System.Guid _PlaylistGuidID, bool _keepOfflinePlaylist, IDAIpdBasedPlaylistItem _Playlist);

        ReturnCode BroadcastPLDeleted(Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, System.Guid _PlaylistGuidID, bool _keepOfflinePlaylist, IDAIpdBasedPlaylistItem _Playlist);

        /// <summary>
        /// Carries both the item's Guid and ID and the original Guid, along with the ticket and the
        /// uint source machine of the last modification check.
        /// </summary>
        ReturnCode BroadcastPLMadeOnline(System.Guid _ipdBasedPlaylistItemGuid, int _ipdBasedPlaylistItemID, uint _lsmSerialNum, uint _ticket, System.Guid _originalPlGuid, uint _LastCheckModificationMachineIDSource);

        ReturnCode PLOnlineProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Progress, byte _Status, uint _Ticket, bool _OfflinePlaylistWillBeDeleted);

        ReturnCode BroadcastPLOnlineProgress(byte _Progress, byte _Status, uint _Ticket, bool _OfflinePlaylistWillBeDeleted);

        /// <summary>
        /// The failure pair repeats BroadcastPLMadeOnline's original Guid and source machine
        /// parameters, but adds an int error code and the playlist ID.
        /// </summary>
        ReturnCode PLMadeOnlineFailled(uint _MachineID, LogicSocketStaticType _ApplicationID, int _ErrorCode, uint _Ticket, int _playlistID, System.Guid _originalGuid, uint _LastCheckModificationMachineIDSource);

        ReturnCode BroadcastPLMadeOnlineFailled(int _ErrorCode, uint _Ticket, int _playlistID, System.Guid _originalGuid, uint _LastCheckModificationMachineIDSource);

        ReturnCode PLOfflineUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, System.Guid _plGuid, string _name, string _varID, string _tapeID);

        ReturnCode BroadcastPLOfflineUpdated(Int32 _IPPlaylistID, System.Guid _plGuid, string _name, string _varID, string _tapeID);

        ReturnCode PLOfflineDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, System.Guid _PlaylistGuidID, IDAIpdBasedPlaylistItem _Playlist);

        ReturnCode BroadcastPLOfflineDeleted(Int32 _IPPlaylistID, System.Guid _PlaylistGuidID, IDAIpdBasedPlaylistItem _Playlist);

        ReturnCode PLElemUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, System.Guid _PlaylistElemGuid, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, System.Guid _plGuid);

        ReturnCode BroadcastPLElemUpdated(System.Guid _PlaylistElemGuid, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, System.Guid _plGuid);

        /// <summary>
        /// Here _Ticket is a signed Int32, while the other element operations use uint. The deleted
        /// elements arrive as an Int32 array and a Guid array.
        /// </summary>
        ReturnCode PLElemDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _PlaylistItemID, Int32 _Ticket, Int32[] _PlaylistElemID, System.Guid[] _PlaylistElemGuid, System.Guid _plGuid);

        ReturnCode BroadcastPLElemDeleted(Int32 _PlaylistItemID, Int32 _Ticket, Int32[] _PlaylistElemID, System.Guid[] _PlaylistElemGuid, System.Guid _plGuid);

        /// <summary>
        /// _erreurCode is a ushort, narrower than the int error code of PLMadeOnlineFailled.
        /// </summary>
        ReturnCode PLOperationFailed(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, ushort _erreurCode);

        ReturnCode BroadcastPLOperationFailed(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, ushort _erreurCode);

        ReturnCode PLElemGrouped(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, Int32 _PlaylistItemID, System.Guid _PlaylistElemStart, System.Guid _PlaylistElemEnd, System.Guid _PlaylistElemGroup);

        ReturnCode BroadcastPLElemGrouped(uint _Ticket, Int32 _PlaylistItemID, System.Guid _PlaylistElemStart, System.Guid _PlaylistElemEnd, System.Guid _PlaylistElemGroup);

        ReturnCode BroadcastThumbnailDone(int _PlaylistElemID, IDAIpNumOpDB _IPNumOpDB, int _PlaylistItemID, uint _Ticket);

        /// <summary>
        /// The move passes both the previous and the new playlist number and LSM serial number, all
        /// as Int32 rather than the uint serials used elsewhere.
        /// </summary>
        ReturnCode PLMoved(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Int32 _LastPlaylistNum, Int32 _LastLsmSerialNum, Int32 _NewPlaylistNum, Int32 _NewLsmSerialNum, string _plName);

        ReturnCode BroadcastPLMoved(Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Int32 _LastPlaylistNum, Int32 _LastLsmSerialNum, Int32 _NewPlaylistNum, Int32 _NewLsmSerialNum, string _plName);

        ReturnCode BroadcastPLRevisionUpdate(System.Guid _IPPlaylistGuid, int _ipdBasedPlaylistID, int _revision, uint _serialNumber, bool _RefreshView);

        ReturnCode BroadCastXTNotManagedRefreshPlaylist(uint _serialNumber, Guid _plItemGuid, int _playlistItemID);
    }
}
