/*
 * Ties the bin command interface to the inherited CommandEvent dispatch and adds no members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientBinCommandStatic : CommandEvent<ILogicIpClientBinCommand>, ILogicIpClientBinCommandStatic
    {
    }
}
