using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Bin notifications add nothing beyond the CommandEvent base, so no accept-message voting
    /// exists here.
    /// </summary>
    internal class IpClientBinNotifyStatic : CommandEvent<ILogicIpClientBinNotify>, ILogicIpClientBinNotifyStatic
    {
    }
}
