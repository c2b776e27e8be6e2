/*
 * Execute step of the get-or-create-keyword action, typed on its params and check interfaces with
 * an empty result; Keyword holds the keyword that was found or created.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for GetOrCreateKeywordExecute
    /// </summary>
    interface ILogicGetOrCreateKeywordExecute : ILogicActionExecuteBase<ILogicGetOrCreateKeywordParams,
        ILogicGetOrCreateKeywordCheck,
        IEmpty>
    {
        ILogicKeyword Keyword { get; set; }
    }
}
