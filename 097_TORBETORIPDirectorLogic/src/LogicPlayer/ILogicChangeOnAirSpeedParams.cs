using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicChangeOnAirSpeedParams
    /// </summary>
    internal interface ILogicChangeOnAirSpeedParams : ILogicActionParamsBase
    {
        /// <summary>
        /// New on air speed
        /// </summary>
        short Speed { get; set; }
    }
}
