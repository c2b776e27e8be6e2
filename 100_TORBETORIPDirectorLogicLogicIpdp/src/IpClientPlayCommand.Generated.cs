/*
 * Ties play commands to the inherited CommandEvent dispatch and declares no members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientPlayCommandStatic : CommandEvent<ILogicIpClientPlayCommand>, ILogicIpClientPlayCommandStatic
    {
    }
}
