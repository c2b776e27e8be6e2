using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicFetchToTcParams
    /// </summary>
    internal interface ILogicFetchToTcParams : ILogicActionParamsBase
    {
        /// <summary>
        /// TC to fetch to
        /// </summary>
        TimeCode _TC { get; set; }

        /// <summary>
        /// Primary TCType (CLIP/SHOW)
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY _TCType { get; set; }
    }
}
