using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Keyword notifications add nothing to the CommandEvent base.
    /// </summary>
    internal class IpClientKeywordNotifyStatic : CommandEvent<ILogicIpClientKeywordNotify>, ILogicIpClientKeywordNotifyStatic
    {
    }
}
