/*
 * Two full-track modes. SwapMute is 0 and the default; AudioLevels is 1.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicTleFullTrackMode
    {
        SwapMute,
        AudioLevels
    }
}
