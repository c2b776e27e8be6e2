/*
 * Ties user notifications to the inherited CommandEvent dispatch and declares no members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientUserNotifyStatic : CommandEvent<ILogicIpClientUserNotify>, ILogicIpClientUserNotifyStatic
    {
    }
}
