using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoJumpParams
    /// </summary>
    internal interface ILogicDoJumpParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Step of the jump
        /// </summary>
        int Step { get; set; }
    }
}
