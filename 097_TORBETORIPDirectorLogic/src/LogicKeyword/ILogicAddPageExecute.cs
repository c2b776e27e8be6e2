/*
 * Execute step of the add-page action on a keyword grid, typed on its params and check interfaces
 * with an empty result; NewTab holds the new tab.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for AddPageExecute
    /// </summary>
    interface ILogicAddPageExecute : ILogicActionExecuteBase<ILogicAddPageParams,
        ILogicAddPageCheck,
        IEmpty>
    {
        ILogicKeywordGridTab NewTab { get; set; }
    }
}
