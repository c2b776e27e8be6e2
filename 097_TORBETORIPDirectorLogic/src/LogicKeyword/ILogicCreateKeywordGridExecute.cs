/*
 * Execute step of the create-keyword-grid action, typed on its params and check interfaces with an
 * empty result; NewGrid holds the grid and ErrorCode carries an error as a string.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for CreateKeywordGridExecute
    /// </summary>
    interface ILogicCreateKeywordGridExecute : ILogicActionExecuteBase<ILogicCreateKeywordGridParams,
        ILogicCreateKeywordGridCheck,
        IEmpty>
    {
        ILogicKeywordGrid NewGrid { get; set; }
        string ErrorCode { get; set; }
    }
}
