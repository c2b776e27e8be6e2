/*
 * Has no members of its own; all of its behaviour comes from
 * CommandEvent<ILogicMulticamSystemNotify>.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class MulticamSystemNotifyStatic : CommandEvent<ILogicMulticamSystemNotify>, ILogicMulticamSystemNotifyStatic
    {
    }
}
