/*
 * One monitoring row for a managed resource. It holds the resource's ID, type and name, the
 * synchro request and managing numbers, a watchdog time and a mode. It also holds a nullable
 * accessibility value, serial number and nearline-discard count.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARessourceManagementMonitoring
    {
        int ID { get; }
        CIPRemoteConstants.RessourceType RessourceType { get; }
        string Name { get; }
        int SynchroRequestManaging { get; }
        int SynchroManaging { get; }
        System.DateTime WatchDogManaging { get; }
        int Mode { get; }
        int? Accessible { get; }
        uint? SerialNumber { get; }
        int? NLDiscardedCauseTooMuchNearline { get; }
    }
}
