using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for changing the replay count of an existing loop.
    /// </summary>
    internal interface ILogicEditLoopParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Playlist of the loop
        ///  </summary>
        ILogicIpdBasedPlaylistItem Pl {get; set;}
        
        /// <summary>
        /// loop of playlist elem
        /// </summary>
        ILogicIpdBasedPlaylistElem Loop {get; set;}

        /// <summary>
        /// nb of replay
        /// </summary>
        ushort NbRunLoop {get; set;}
    }
}
