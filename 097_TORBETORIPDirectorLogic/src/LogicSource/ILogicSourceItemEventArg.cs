/*
 * Base of the source event arguments: the one source item concerned.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemEventArg
    {
        ILogicSourceCtrlSourceItem SourceItem { get; set; }
    }
}
