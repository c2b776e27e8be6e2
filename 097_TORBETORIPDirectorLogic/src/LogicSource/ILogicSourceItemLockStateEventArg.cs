/*
 * Source-item event argument that adds the controller lock type from CIPRemoteConstants.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemLockStateEventArg : ILogicSourceItemEventArg
    {
        CIPRemoteConstants.SourceControlerLockType LockType { get; set; }
    }
}
