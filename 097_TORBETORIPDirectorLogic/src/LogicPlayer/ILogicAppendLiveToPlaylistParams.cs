using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicAppendLiveToPlaylist
    /// </summary>
    internal interface ILogicAppendLiveToPlaylistParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Playlist id that will receive the timeline
        /// </summary>
        int PlaylistId { get; set; }

        /// <summary>
        /// Destinatime element (empty for the clip to be added at the end)
        /// </summary>
        Guid ElemGuidDest { get; set; }
    }
}
