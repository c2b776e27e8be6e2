/*
 * These hold only an OnlyForCurrentUser flag, the same shape as the delete-all parameters.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicDeleteHistoryParams : ILogicActionParamsBase
    {
        bool OnlyForCurrentUser { get; set; }
    }
}
