/*
 * Supplies CommandEvent's data-received and error events for ILogicIpClientDCTakeCommand sources,
 * adding nothing further.
 */
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientDCTakeCommandStatic : CommandEvent<ILogicIpClientDCTakeCommand>, ILogicIpClientDCTakeCommandStatic
    {
    }
}
