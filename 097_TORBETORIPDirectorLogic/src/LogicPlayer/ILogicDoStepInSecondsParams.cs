using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoStepInSecondsParams
    /// </summary>
    internal interface ILogicDoStepInSecondsParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Number of seconds to step
        /// </summary>
        int Seconds { get; set; }
    }
}
