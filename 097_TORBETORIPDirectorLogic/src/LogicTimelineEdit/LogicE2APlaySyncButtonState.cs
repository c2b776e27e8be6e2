/*
 * Three play/sync button states, implicitly 0 to 2. NORMAL is 0 and therefore the default of an
 * unassigned field.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicE2APlaySyncButtonState
    {
        NORMAL,
        BLUE,
        GREEN
    }
}
