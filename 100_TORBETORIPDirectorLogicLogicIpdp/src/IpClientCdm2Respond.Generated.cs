/*
 * Ties Cdm2 responses to the inherited CommandEvent dispatch, and all behaviour comes from the
 * base.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientCdm2RespondStatic : CommandEvent<ILogicIpClientCdm2Respond>, ILogicIpClientCdm2RespondStatic
    {
    }
}
