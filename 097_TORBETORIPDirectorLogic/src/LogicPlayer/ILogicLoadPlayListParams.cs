using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLoadPlayListParams
    /// </summary>
    internal interface ILogicLoadPlayListParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ItemId of the playlist to load (use 0 to use AssetItemId within ipd data)
        /// </summary>
        int PlaylistItemID { get; set; }

        /// <summary>
        /// PlaylistElem to load
        /// </summary>
        ILogicIpdBasedPlaylistElem Elem { get; set; }

        /// <summary>
        /// force the preload even if the pl was already loaded
        /// </summary>
        bool ForcePreloadEvenIfPLIsAlreadyLoaded { get; set; }

        /// <summary>
        /// After preload or after the current element : stop or play
        /// </summary>
        bool InPlay { get; set; }

        /// <summary>
        /// True to display FillandKey Query if player is already loaded
        /// </summary>
        bool DisplayFkQuery { get; set; }
    }
}
