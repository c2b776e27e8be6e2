using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicUnDeleteProfile
    /// </summary>
    internal interface ILogicUnDeleteProfileExecute : ILogicActionExecuteBase<ILogicUnDeleteProfileParams, ILogicUnDeleteProfileCheck, IEmpty>
    {
        /// <summary>
        /// Profile without _UNDELETED tag
        /// </summary>
        ILogicMetaDataProfile UnDeleteProfile { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicUnDeleteProfileParams
    /// </summary>
    internal interface ILogicUnDeleteProfileParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Profile without _UNDELETED tag
        /// </summary>
        ILogicMetaDataProfile UnDeleteProfile { get; set; }
    }
}
