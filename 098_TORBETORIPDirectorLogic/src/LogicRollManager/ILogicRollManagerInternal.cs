using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicRollManager
{
    /// <summary>
    /// Playlist and element numbers passed here are logical ones; callers holding real numbers must
    /// convert them first.
    /// </summary>
    internal interface ILogicRollManagerInternal : ILogicRollManager
    {
        void Dispose();
        // here transmitted playlistnum is the logical one
        void Ripple(int _PlaylistElemNum, uint _lsmSerialNum, ushort _PlaylistNum
                    , CIPRemoteConstants.PlsOperationType _operationType = CIPRemoteConstants.PlsOperationType.Plo_Undefined
                    , int beforeRealElemNum = 0
                    , List<IDAIpdBasedPlaylistElem> elemToDel = null);

        // here transmitted playlistnum is the logical one
        void CheckPlaylist(uint _LsmSerialNum, ushort _PlsNum, int _PlaylistElemNum);
        // here transmitted playlistnum is the logical one
        void CheckCurrent(uint _LsmSerialNum, ushort _PlsNum);
        // here transmitted playlistnum is the logical one
        bool IsPlaylistInRollMode(uint _lsmSerialNum, ushort _PlaylistNum);
        // here transmitted playlistnum is the logical one
        List<string> GetChannelNameWherePlaylistLoaded(uint _lsmSerialNum, ushort _PlaylistNum);


        /// <summary>
        /// The range runs from the first to the last element number; movingElem marks a move rather
        /// than a plain delete.
        /// </summary>
        bool CanIDeleteThisElem(int _PlaylistElemNumFirst, int _PlaylistElemNumlLast, uint _LsmSerialNum, ushort _PlsNum, bool movingElem);

    }


    /// <summary>
    /// Shared roll state across machines: a machine is registered with its play count before use
    /// and unregistered after.
    /// </summary>
    internal interface ILogicRollManagerStatic
    {
        void Dispose();
        // here transmitted playlistnum is the logical one
        IDAXTBasedPlaylist GetPlaylist(uint _LsmSerialNum, ushort _PlsNum);
        // here transmitted playlistnum is the logical one, and playlitselemnum the logical one as well
        IDAXTBasedPlaylistElem GetElem(uint _LsmSerialNum, ushort _PlsNum, int _playlistElemNum);

        /// <summary>
        /// Returns the UMIDs of elements whose type this roll logic does not manage.
        /// </summary>
        List<string> GetUmidOfNotManagedElemTypeList();

        /// <summary>
        /// _NbPlay gives how many play outputs the machine has.
        /// </summary>
        void Register(uint _MachineID, byte _NbPlay);

        void UnRegister(uint _MachineID);        

        // here transmitted playlistnum is the logical one
        void Ripple(int _PlaylistElemNum, uint _lsmSerialNum, ushort _PlaylistNum,
                    CIPRemoteConstants.PlsOperationType _operationType = CIPRemoteConstants.PlsOperationType.Plo_Undefined,
                    int beforeRealElemNum = 0,
                    List<IDAIpdBasedPlaylistElem> elemToDel = null);

        // here transmitted playlistnum is the logical one
        void CheckPlaylist(uint _LsmSerialNum, ushort _PlsNum, int _PlaylistElemNum);
        // here transmitted playlistnum is the logical one
        void CheckCurrent(uint _LsmSerialNum, ushort _PlsNum);
        // here transmitted playlistnum is the logical one
        ReturnCodeGeneric<bool> IsPlaylistInRollMode(uint _lsmSerialNum, ushort _PlaylistNum);
        // here transmitted playlistnum is the logical one
        ReturnCodeGeneric<List<string>> GetChannelNameWherePlaylistLoaded(uint _lsmSerialNum, ushort _PlaylistNum);


        ReturnCodeGeneric<bool> CanIDeleteThisElem(int _PlaylistElemNumFirst, int _PlaylistElemNumlLast, uint _LsmSerialNum, ushort _PlsNum, bool movingElem);
    }

}
