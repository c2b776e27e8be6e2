/*
 * Timeline command whose only data is the ILogicDataTimelineTag to be removed.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicRemoveTagCommand : ILogicTimelineCommand
#endregion
    {
        ILogicDataTimelineTag Tag { get; set; }
    }
}
