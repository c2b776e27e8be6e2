/*
 * View modes numbered 0 to 2. Player is the default, and None is 2, not zero.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicViewMode
    {
        Player,
        Timeline,
        None
    }
}
