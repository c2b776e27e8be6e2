/*
 * Holds a settable DASendToStatus value together with three settable integer IDs: TargetId,
 * StorageID and GigabitID.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDASendToStatus
    {
        DASendToStatus ESendToStatus { get; set; }
        int                     TargetId { get; set; }
        int                     StorageID { get; set; }
        int                     GigabitID { get; set; }
    }
}
