/*
 * Exposes a read-only pair of a DefaultTargetType value and an int ID. Neither can be set through
 * this interface.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAStreamDestination
    {
        CIPRemoteConstants.DefaultTargetType DestinationType { get; }

        int DestinationId { get; }
    }
}
