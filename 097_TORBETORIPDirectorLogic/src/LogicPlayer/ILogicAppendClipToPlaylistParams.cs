using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicAppendClipToPlaylist
    /// </summary>
    internal interface ILogicAppendClipToPlaylistParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the playlist where the clip will be copied
        /// </summary>
        int PlaylistID { get; set; }

        /// <summary>
        /// ID of the clip to copy
        /// </summary>
        int ClipID { get; set; }

        /// <summary>
        /// Destinatime element (empty for the clip to be added at the end)
        /// </summary>
        Guid ElemGuidDest { get; set; }
    }
}
