using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGotoPlayListElem
    /// </summary>
    internal interface ILogicGotoPlayListElemParams : ILogicActionParamsBase
    {
        /// <summary>
        /// PlaylistCtrlPlayListElem to load
        /// </summary>
        ILogicIpdBasedPlaylistElem PlaylistCtrlPlaylistElem { get; set; }
    }
}
