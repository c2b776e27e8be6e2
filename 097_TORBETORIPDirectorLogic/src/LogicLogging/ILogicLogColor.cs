/*
 * Exposes a read-only KeepColor flag and the kept color, with a Reset method.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicLogColor
    {
        bool KeepColor { get; }
        CIPRemoteConstants.LogColor ColorKept { get; }

        void Reset();
    }
}
