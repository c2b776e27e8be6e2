/*
 * Selects the previous transition, the next one, or both. PREV is 0 and the default.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicNearestTransitionType
    {
        PREV,
        NEXT,
        BOTH
    }
}
