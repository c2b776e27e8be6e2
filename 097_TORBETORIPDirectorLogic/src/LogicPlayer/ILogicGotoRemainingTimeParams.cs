using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGotoRemainingTimeParams
    /// </summary>
    internal interface ILogicGotoRemainingTimeParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Remaining TC value
        /// </summary>
        TimeCode TcRermainingTimeValue { get; set; }

        /// <summary>
        /// Primary TCType (CLIP/SHOW)
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY TCType { get; set; }
    }
}
