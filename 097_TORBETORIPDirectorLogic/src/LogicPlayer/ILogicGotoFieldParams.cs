using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGotoField
    /// </summary>
    internal interface ILogicGotoFieldParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Clip field (>0)
        /// </summary>
        uint FieldValue { get; set; }

        /// <summary>
        /// True is a preload should be done (not very usefull if the player is playing)
        /// </summary>
        bool Preload { get; set; }
    }
}
