/*
 * Adds no members of its own: everything comes from CommandEvent closed over
 * ILogicIpClientTapeDerushNotify.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class IpClientTapeDerushNotifyStatic : CommandEvent<ILogicIpClientTapeDerushNotify>, ILogicIpClientTapeDerushNotifyStatic
    {
    }

}
