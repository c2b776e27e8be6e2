/*
 * Possible results of checking the local host's IP address.
 */
namespace RoutingRemote
{
    public enum LocalHostIpAddressStatus
    {
        NoIpAddress,
        OK,
        NotFoundInRoutingTable
    }
}
