using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicChangeDisplayTCType
    /// </summary>
    internal interface ILogicChangeDisplayTCTypeParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Type to use
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY NewDisplayTCType { get; set; } 
    }
}
