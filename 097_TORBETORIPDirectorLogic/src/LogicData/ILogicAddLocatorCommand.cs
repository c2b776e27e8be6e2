/*
 * Timeline command for adding a locator, holding an int index and an int TC.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicAddLocatorCommand : ILogicTimelineCommand
    {
        int Index { get; set; }
        int TC { get; set; }
    }
}
