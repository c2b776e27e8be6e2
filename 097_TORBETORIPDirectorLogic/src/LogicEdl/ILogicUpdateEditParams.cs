/*
 * Settable parameters for an edit update action, holding the ILogicEdit that
 * CreateUpdateEditAction takes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicUpdateEditParams:ILogicActionParamsBase
    {
        ILogicEdit Edit { get; set; }
    }
}
