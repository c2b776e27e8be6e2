/*
 * Gives VirtuelPlaylistElem commands their static dispatcher entirely through the inherited
 * CommandEvent base class, adding nothing.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientVirtuelPlaylistElemCommandStatic : CommandEvent<ILogicIpClientVirtuelPlaylistElemCommand>, ILogicIpClientVirtuelPlaylistElemCommandStatic
    {
    }
}
