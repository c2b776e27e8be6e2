/*
 * Action parameters holding only an OnlyForCurrentUser flag.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicDeleteAllParams : ILogicActionParamsBase
    {
        bool OnlyForCurrentUser { get; set; }
    }
}
