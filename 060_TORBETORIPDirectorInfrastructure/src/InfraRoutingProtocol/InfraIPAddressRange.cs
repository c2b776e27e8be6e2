/*
 * Declares an internal contract for a range of IP addresses, given by a settable start and end
 * address.
 */
using System.Net;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    internal interface InfraIPAddressRange
    {
        System.Net.IPAddress IPFrom { get; set; }
        System.Net.IPAddress IPTo { get; set; }
    }
}
