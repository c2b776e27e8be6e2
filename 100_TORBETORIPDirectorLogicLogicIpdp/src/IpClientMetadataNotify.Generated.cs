/*
 * Gives metadata notifications their static dispatcher entirely through the inherited CommandEvent
 * base class.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientMetadataNotifyStatic : CommandEvent<ILogicIpClientMetadataNotify>, ILogicIpClientMetadataNotifyStatic
    {
    }
}
