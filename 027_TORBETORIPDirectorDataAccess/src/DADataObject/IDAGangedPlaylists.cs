using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Linked tree of ganged playlists.
    /// </summary>
    internal interface IDAGangedPlaylists : IDALinkedTree<IDAIpdBasedPlaylistItem>
    {
        #region methods
        /// <summary>
        /// Loads from playlist info.
        /// </summary>
        /// <param name="_PlstNum">Plstr num</param>
        /// <param name="_LsmSerialNum">Lsm Serial Num.</param>
        ReturnCodeGeneric<bool> LoadFromDB(short _PlstNum, uint _LsmSerialNum);

        /// <summary>
        /// Load a playlist item with specific mode.
        /// </summary>
        /// <returns>result of operation.</returns>
        ReturnCodeGeneric<bool> LoadFromDB(short _PlstNum, uint _LsmSerialNum, byte _mode);

        /// <summary>
        /// Loads from.
        /// </summary>
        /// <param name="_IDAPlaylistItemID">The _IDA playlist item ID.</param>
        ReturnCodeGeneric<bool> LoadFromDB(int _IDAPlaylistItemID);
        
        #endregion methods
    }
}
