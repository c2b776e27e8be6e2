/*
 * Event data for player roll changes: the channel, the roll player number, a playing-mode byte,
 * and the current and next playlist element numbers.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingRollEventData
    {
        ILogicEventChannel DragDropChannel { get; }
        Int32 RollElemPlNum { get; }
        byte RollModeIsPlaying { get; }
        Int32 RollNextElemPlNum { get; }
        byte RollPlayerNum { get; }
    }
}
