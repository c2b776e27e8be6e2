/*
 * Executor for the gang/ungang toggle, typed on its params and check interfaces, exposing a
 * boolean Result.
 */
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicToggleGangUngangExecute : ILogicActionExecuteBase<ILogicToggleGangUngangParams, ILogicToggleGangUngangCheck, Infra.IEmpty>
    {
        bool Result { get; set; }
    }
}
