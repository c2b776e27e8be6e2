/*
 * Ties Cdm2 notifications to the inherited CommandEvent dispatch, and the class body stays empty.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientCdm2NotifyStatic : CommandEvent<ILogicIpClientCdm2Notify>, ILogicIpClientCdm2NotifyStatic
    {
    }
}
