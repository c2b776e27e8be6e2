using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGrabParams
    /// </summary>
    internal interface ILogicGrabParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Path to store grab file
        /// </summary>
        string Path { get; set; }
    }
}
