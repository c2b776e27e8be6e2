using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoStepParams
    /// </summary>
    internal interface ILogicDoStepParams : ILogicActionParamsBase
    {   
        /// <summary>
        /// Don't set or let this parameter to null in order to use the step mode of the player
        /// </summary>
        int? Step { get; set; }

        /// <summary>
        /// Step as a timecode
        /// </summary>
        TimeCode HMSF { get; set; }
    }
}
