/*
 * Describes a read-only sync status with its master's ID and name; Status and MasterID are
 * nullable.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWatchDogSynchroDBWithName
    {
        short? Status { get; }
        int? MasterID { get; }
        string MasterName { get; }
    }
}
