/*
 * Timeline command carrying the Tag it acts on, with a signed int Offset and an unsigned
 * LastOffset.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicOffsetTagCommand : ILogicTimelineCommand
#endregion
    {
        uint LastOffset { get; set; }
        int Offset { get; set; }
        ILogicDataTimelineTag Tag { get; set; }
    }
}
