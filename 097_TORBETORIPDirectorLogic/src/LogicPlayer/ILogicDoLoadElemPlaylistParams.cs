using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoLoadElemPlaylistParams
    /// </summary>
    internal interface ILogicDoLoadElemPlaylistParams : ILogicActionParamsBase
    {
        /// <summary>
        /// PlaylistElem to load
        /// </summary>
        ILogicIpdBasedPlaylistElem Elem { get; set; }
        
        /// <summary>
        /// True if preload set true else false
        /// </summary>
        bool PreloadAndPlay { get; set; }
    }
}
