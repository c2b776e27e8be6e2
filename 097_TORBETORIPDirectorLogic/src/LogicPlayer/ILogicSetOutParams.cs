/*
 * Mirrors the set-In parameters: an Out timecode together with the TC_PRIMARY type that goes with
 * it.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetOutParams : ILogicActionParamsBase
    {
        TimeCode TimeCode { get; set; }
        CIPRemoteConstants.TC_PRIMARY TCType { get; set; }
    }
}
