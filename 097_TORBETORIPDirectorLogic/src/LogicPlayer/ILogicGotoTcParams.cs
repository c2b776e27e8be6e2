using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGotoTc
    /// </summary>
    internal interface ILogicGotoTcParams : ILogicActionParamsBase
    {
        /// <summary>
        /// TC In/Out
        /// </summary>
        TimeCode TC { get; set; }

        /// <summary>
        /// Primary TCType (CLIP/SHOW)
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY TCType { get; set; }
    }
}
