/*
 * Ties Cdm2 commands to the inherited CommandEvent dispatch without declaring any extra members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientCdm2CommandStatic : CommandEvent<ILogicIpClientCdm2Command>, ILogicIpClientCdm2CommandStatic
    {
    }
}
