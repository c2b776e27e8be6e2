using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicJogForwardParams
    /// </summary>
    internal interface ILogicJogForwardParams : ILogicActionParamsBase
    {
        /// <summary>
        /// True in ctrl is pressed
        /// </summary>
        bool CtrlKeyPressed { get; set; }
    }
}
