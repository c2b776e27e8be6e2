/*
 * Ties file commands to the inherited CommandEvent dispatch and adds nothing of its own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientFileCommandStatic : CommandEvent<ILogicIpClientFileCommand>, ILogicIpClientFileCommandStatic
    {
    }
}
