/*
 * Three commit-button display states, implicitly numbered 0 to 2. NORMAL is 0, so it is also the
 * default value.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicE2ACommitButtonState
    {
        NORMAL,
        HIGHLIGHTED,
        BLINKING
    }
}
