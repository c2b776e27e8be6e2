/*
 * Copies an address by building a new IPAddress from its bytes.
 */
using System.Net;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class IPAddressExtend
    {
        public static IPAddress Clone(this IPAddress _address)
        {
            return new IPAddress(_address.GetAddressBytes());
        }
    }
}
