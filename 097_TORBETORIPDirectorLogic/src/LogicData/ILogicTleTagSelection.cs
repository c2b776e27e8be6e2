/*
 * Pairs a timeline tag with a block; selection arrays and tag lists hold these pairs.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTleTagSelection
    {
        ILogicDataTimelineTag Tag { get; set; }
        ILogicTleBlock Block { get; set; }
    }
}
