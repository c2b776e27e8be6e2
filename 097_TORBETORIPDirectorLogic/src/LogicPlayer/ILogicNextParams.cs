using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicNextParams
    /// </summary>
    internal interface ILogicNextParams : ILogicActionParamsBase
    {
        /// <summary>
        /// HitStep within a playlist if True else clip step
        /// </summary>
        bool? CheckPlaylist { get; set; }

        /// <summary>
        /// Don't set or let this parameter to null in order to use the step mode of the player
        /// </summary>
        int? Step { get; set; }

        /// <summary>
        /// If goto Playlist (MM3PlaylistNext with step = 1(not specify + goto PLAYLIST set True) to calculate)
        /// </summary>
        ILogicIpdBasedPlaylistElem PlaylistElem { get; set; }
    }
}
