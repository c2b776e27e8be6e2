/*
 * Settable status record for a send-to: the LogicSendToStatus value with TargetId, StorageID and
 * GigabitID integers.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSendToStatus
    {
        LogicSendToStatus ESendToStatus { get; set; }
        int               TargetId { get; set; }
        int               StorageID { get; set; }
        int               GigabitID    { get; set; }
    }
}
