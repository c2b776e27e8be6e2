using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicJogBackInLoopParams
    /// </summary>
    internal interface ILogicJogBackInLoopParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Mouse left pressed
        /// </summary>
        bool MouseLeftPressed { get; set; }

        /// <summary>
        /// True in ctrl is pressed
        /// </summary>
        bool CtrlKeyPressed { get; set; }
    }
}
