/*
 * Pairs a LogicCheckStatusEnum Status with a bool Value for a set-check-status call.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSetCheckStatusParams
    {
	    LogicCheckStatusEnum Status { get; set; }
	    bool Value { get; set; }
    }
}
