/*
 * Gives channel notifications their static dispatcher purely through the inherited CommandEvent
 * base class.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientChannelNotifyStatic : CommandEvent<ILogicIpClientChannelNotify>, ILogicIpClientChannelNotifyStatic
    {
    }
}
