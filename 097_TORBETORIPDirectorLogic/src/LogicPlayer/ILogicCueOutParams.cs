using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicCueOutParams
    /// </summary>
    internal interface ILogicCueOutParams : ILogicActionParamsBase
    {
        /// <summary>
        /// True if ctrl is press
        /// </summary>
        bool CtrlKeyPressed { get; set; }
    }
}
