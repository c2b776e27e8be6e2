/*
 * These are the forward counterpart of the backward parameters, and they also add just a nullable
 * Speed.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
    internal interface ILogicVarForwardParams : ILogicActionParamsBase
    {
        int? Speed { get; set; }
    }
}
