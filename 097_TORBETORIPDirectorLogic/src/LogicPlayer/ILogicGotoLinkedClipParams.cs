using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGotoLinkedClip
    /// </summary>
    internal interface ILogicGotoLinkedClipParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the clip to preloaded
        /// </summary>
        ILogicIDLSMEx IDLSMEx { get; set; }
    }
}
