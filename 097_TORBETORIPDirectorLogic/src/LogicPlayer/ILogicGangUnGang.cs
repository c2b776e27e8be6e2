using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicGangUnGangExecute
    /// </summary>
    internal interface ILogicGangUnGangExecute : ILogicActionExecuteBase<ILogicGangUnGangParams, ILogicGangUnGangCheck, IEmpty>
    {
        /// <summary>
        /// The result from the LSM interface
        /// </summary>
        int Result { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicGangUnGangParams
    /// </summary>
    internal interface ILogicGangUnGangParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Channel to gang or ungang
        /// </summary>
        ILogicChannelInfos ChannelInfos { get; set; }

        /// <summary>
        /// True to force the state
        /// </summary>
        bool Force { get; set; }

        /// <summary>
        /// State to force
        /// </summary>
        bool ForcedState { get; set; }
    }
}
