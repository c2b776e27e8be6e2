using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicJogBackParams
    /// </summary>
    internal interface ILogicJogBackParams : ILogicActionParamsBase
    {
        /// <summary>
        /// True in ctrl is pressed
        /// </summary>
        bool CtrlKeyPressed { get; set; }
    }
}
