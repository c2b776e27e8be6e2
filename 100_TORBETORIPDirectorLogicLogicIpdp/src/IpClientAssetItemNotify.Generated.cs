/*
 * Gives asset item notifications their static dispatcher by inheriting CommandEvent and adding no
 * members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientAssetItemNotifyStatic : CommandEvent<ILogicIpClientAssetItemNotify>, ILogicIpClientAssetItemNotifyStatic
    {
    }
}
