/*
 * Binds CommandEvent's received and error events to ILogicIpClientAPINotify sources, adding no
 * behavior.
 */
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientAPINotifyStatic : CommandEvent<ILogicIpClientAPINotify>, ILogicIpClientAPINotifyStatic
    {
    }
}
