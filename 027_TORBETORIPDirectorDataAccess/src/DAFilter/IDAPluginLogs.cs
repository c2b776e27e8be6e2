/*
 * Adds a read-only CurrentType of CIPRemoteConstants.EventType to the base plugin contract.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAPluginLogs : IDAPluginBase
    {
        CIPRemoteConstants.EventType CurrentType { get; }
    }
}
