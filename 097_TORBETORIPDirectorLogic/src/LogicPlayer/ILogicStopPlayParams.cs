/*
 * Action parameters with one VerifyOnAir flag for the stop-play action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicStopPlayParams : ILogicActionParamsBase
    {
        bool VerifyOnAir { get; set; }
    }
}
