using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicCueIn
    /// </summary>
    internal interface ILogicCueInParams : ILogicActionParamsBase
    {
        /// <summary>
        /// True if ctrl is press
        /// </summary>
        bool CtrlKeyPressed { get; set; }
    }
}
