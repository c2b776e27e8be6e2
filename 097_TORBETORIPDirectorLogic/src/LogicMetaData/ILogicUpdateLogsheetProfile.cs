using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicUpdateLogsheetProfile
    /// </summary>
    internal interface ILogicUpdateLogsheetProfileExecute : ILogicActionExecuteBase<ILogicUpdateLogsheetProfileParams, ILogicUpdateLogsheetProfileCheck, IEmpty>
    {
        /// <summary>
        /// Updated logsheet profile handed back after a successful execute, as the other execute
        /// interfaces do; it is the same type as the Profile parameter.
        /// </summary>
        ILogicMetaDataLogsheetMetaProfile UpdatedProfile { get; set; }
    }

    /// <summary>
    /// Internal interface for ILogicUpdateLogsheetProfileParams
    /// </summary>
    internal interface ILogicUpdateLogsheetProfileParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Logsheet Profile to update
        /// </summary>
        ILogicMetaDataLogsheetMetaProfile Profile { get; set; }
    }
}
