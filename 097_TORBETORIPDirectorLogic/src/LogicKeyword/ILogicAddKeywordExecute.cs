/*
 * Execute step of the add-keyword action, typed on its params and check interfaces with an empty
 * result, with KwID holding a keyword id.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;

    /// <summary>
    /// Interface for AddKeywordExecute
    /// </summary>
    interface ILogicAddKeywordExecute : ILogicActionExecuteBase<ILogicAddKeywordParams,
        ILogicAddKeywordCheck,
        IEmpty>
    {
        int KwID { get; set; }
    }
}
