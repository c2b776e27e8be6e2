/*
 * Ties clip commands to the inherited CommandEvent dispatch, and the class declares no members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientClipCommandStatic : CommandEvent<ILogicIpClientClipCommand>, ILogicIpClientClipCommandStatic
    {
    }
}
