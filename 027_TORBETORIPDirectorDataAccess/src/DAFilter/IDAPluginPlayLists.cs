/*
 * Adds a read-only string PLType to the base plugin contract.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAPluginPlayLists : IDAPluginBase
    {
        string PLType { get; }
    }
}
