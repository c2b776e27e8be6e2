using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicCanILoadTheTimeLineExecute
    /// </summary>
    internal interface ILogicCanILoadTheTimeLineExecute : ILogicActionExecuteBase<ILogicCanILoadTheTimeLineParams, ILogicCanILoadTheTimeLineCheck, IEmpty>
    {
        /// <summary>
        /// True if all necessary assets are present on LSMs
        /// </summary>
        bool Result { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicCanILoadTheTimeLineParams
    /// </summary>
    internal interface ILogicCanILoadTheTimeLineParams : ILogicActionParamsBase
    {
        /// <summary>
        /// The TL to check
        /// </summary>
        int TimeLineId  { get; set; }
    }
}
