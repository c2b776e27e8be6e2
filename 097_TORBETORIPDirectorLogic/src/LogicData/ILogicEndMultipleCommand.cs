/*
 * Extends ILogicTimelineCommand with three read-write boolean flags that callers set on this
 * command.
 */
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicEndMultipleCommand : ILogicTimelineCommand
    {
        bool CommandNotSent { get; set; }
        bool ForceInError { get; set; }
        bool DontPerformBackupForRedo { get; set; }
    }
}
