using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicMagicManager;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    ///	This interface defines Playlist Cache action and attribute specific to internal Logic Playlist Cache
    /// </summary>
    internal interface ILogicPlaylistCacheInternal : ILogicPlaylistCache, IDisposable
    {

        #region methods (ILogicPlaylistCacheInternal)

        /// <summary>
        /// Looks up the gang manager for a playlist by its IPD-based playlist item ID; release of
        /// ganged playlists goes through the cache's disposal.
        /// </summary>
        ILogicGangedPlaylistManager GetGangManager(Int32 _IpdBasedPlaylistItemID);

        #endregion
    }



}
