using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicCanILoadThePlayListExecute
    /// </summary>
    internal interface ILogicCanILoadThePlayListExecute : ILogicActionExecuteBase<ILogicCanILoadThePlayListParams, ILogicCanILoadThePlayListCheck, IEmpty>
    {
        /// <summary>
        /// True if all necessary assets are present on LSMs
        /// </summary>
        bool Result { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicCanILoadThePlayListParams
    /// </summary>
    internal interface ILogicCanILoadThePlayListParams : ILogicActionParamsBase
    {
        /// <summary>
        /// The PL to check
        /// </summary>
        int PlaylistId  { get; set; }
    }
}
