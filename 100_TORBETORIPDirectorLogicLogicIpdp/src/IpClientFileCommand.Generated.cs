using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// File commands carry only the CommandEvent base behaviour and declare no members.
    /// </summary>
    internal class IpClientFileCommandStatic : CommandEvent<ILogicIpClientFileCommand>, ILogicIpClientFileCommandStatic
    {
    }
}
