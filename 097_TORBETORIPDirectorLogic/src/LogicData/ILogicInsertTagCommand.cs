/*
 * Timeline command that carries one ILogicDataTimelineTag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInsertTagCommand : ILogicTimelineCommand
    {
        ILogicDataTimelineTag Tag { get; set; }
    }
}
