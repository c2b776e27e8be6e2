/*
 * Declares replies to an IP client about playlist requests, each returning a ReturnCode.
 * ACKPlayList and GetPlaylistRevision carry the caller's uint ticket. The two NACK methods carry
 * an LSM result code instead: a signed Int32 for whole playlists and a uint for element updates.
 * Only AllPlaylistManagedOnXT has a Broadcast form.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientPlaylistRespond
    {
        ReturnCode ACKPlayList(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB);

        ReturnCode GetPlaylistRevision(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, System.Guid _plItemGuid, Int32 _ipdBasedPlaylistID, int _revision, IDAIpdBasedPlaylistItem _playlistItem, IDAIpdBasedPlaylistElemTree _playlistElemTree);

        ReturnCode NACKPlayList(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _lsmRC, IDAIpdBasedPlaylistItem _PlaylistItem, string _PlaylistLoadedOnPlayerName);

        ReturnCode NACKUpdateElemPlayList(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmRC, IDAIpdBasedPlaylistItem _PlaylistItem, Int32 _ElemID, Int32 _PlaylistElemNum);

        ReturnCode AllPlaylistManagedOnXT(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum);

        ReturnCode BroadcastAllPlaylistManagedOnXT(uint _LsmSerialNum);
    }
}
