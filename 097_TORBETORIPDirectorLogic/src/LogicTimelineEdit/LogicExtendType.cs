/*
 * Three extend kinds numbered 0 to 2 in order. EXTEND_SLOW is 0 and therefore the default.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicExtendType
    {
        EXTEND_SLOW,
        TRIM,
        CHANGE_SPEED
    }
}
