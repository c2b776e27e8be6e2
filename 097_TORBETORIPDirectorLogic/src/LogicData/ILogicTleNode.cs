/*
 * Base for timeline tree nodes: each has a settable Parent and returns its timeline.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTleNode
    {
        ILogicTleTimeline GetTimeLine();
        ILogicTleNode Parent { get; set; }
    }
}
