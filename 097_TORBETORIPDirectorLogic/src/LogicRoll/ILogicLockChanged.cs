/*
 * Read-only contract that exposes a LogicPlayer.LogicLockType through _LogicLockType.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicLockChanged
    {
        LogicPlayer.LogicLockType _LogicLockType { get; }
    }
}
