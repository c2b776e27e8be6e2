using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLogicalRenameClipParams
    /// </summary>
    internal interface ILogicLogicalRenameClipParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Clip new name
        /// </summary>
        string ClipName { get; set; }
    }
}
