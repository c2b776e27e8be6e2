/*
 * Event data for a recorder status change: the channel affected and a single status byte.
 */
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingRecorderPropertyChangedStatusEventData
    {
        ILogicEventChannel _DragDropChannel { get; }
        byte StatusValue { get; }
    }
}
