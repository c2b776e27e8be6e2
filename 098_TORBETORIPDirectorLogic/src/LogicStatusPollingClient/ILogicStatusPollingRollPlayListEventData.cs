/*
 * Extends the roll event data with the roll playlist number.
 */
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingRollPlayListEventData: ILogicStatusPollingRollEventData
    {
        int RollPaylistNum { get; }
    }
}
