/*
 * Lists thirteen E2A buttons, numbered 0 to 12 by position. Inserting or reordering members shifts
 * every later value.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicE2AButtonPressed
    {
        SYNC,
        SYNCPLAY,
        RECUE,
        PAUSE,
        PLAY,
        NUDGEDEC,
        NUDGEINC,
        COMMIT,
        GOTOTC,
        OVERWRITETLE,
        COMMITALLTLE,
        PREVLOCATOR,
        NEXTLOCATOR
    }
}
