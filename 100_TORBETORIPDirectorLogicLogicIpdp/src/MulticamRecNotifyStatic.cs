/*
 * Adds nothing of its own: all members come from CommandEvent closed over ILogicMulticamRecNotify.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class MulticamRecNotifyStatic : CommandEvent<ILogicMulticamRecNotify>, ILogicMulticamRecNotifyStatic
    {
    }
}
