/*
 * Background configuration task for polling status, with a polling counter and flags for multicam
 * debug info and broadcast messages.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicStatusPollingSynchroDBServerConfig : ILogicConfig, ILogicNonGuiWorkingTask
    {
        bool EnableMulticamDebugInfo { get; set; }
        int PoolingCounter { get; set; }
        bool BroadcastMessage {get;set;}

    }
}
