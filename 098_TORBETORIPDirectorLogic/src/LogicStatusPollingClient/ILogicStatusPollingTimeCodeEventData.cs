/*
 * Event data for a user-set time code change: the channel, the new value in three forms (plain,
 * TOD and USR), and the previous value.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingTimeCodeEventData
    {
        ILogicEventChannel DragDropChannel { get; }
        TimeCode NewInSetByUser { get; }
        TimeCode NewInSetByUserTOD { get; }
        TimeCode NewInSetByUserUSR { get; }
        TimeCode OldValue { get; }
    }
}
