/*
 * Kinds of routing table entry: LAN, WAN, empty or unknown.
 */
namespace RoutingRemote
{
    public enum RoutingTableEntryType
    {
        Lan,
        Wan,
        Empty,
        Unknown
    }
}
