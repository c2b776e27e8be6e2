/*
 * Ties bin notifications to the inherited CommandEvent dispatch and declares no members of its
 * own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientBinNotifyStatic : CommandEvent<ILogicIpClientBinNotify>, ILogicIpClientBinNotifyStatic
    {
    }
}
