using System;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data raised when the loaded playlist element has changed
    /// </summary>
    internal interface ILogicElemPlaylistLoadedChangedData
    {
        /// <summary>
        /// ID of the playlist element
        /// </summary>
        int ElemPlaylistID { get; set; }

        /// <summary>
        /// ID of the playlist
        /// </summary>
        int PlaylistID { get; set; }

        /// <summary>
        /// Guid of the playlist element
        /// </summary>
        Guid ElemPlaylistGuid { get; set; }
    }
}
