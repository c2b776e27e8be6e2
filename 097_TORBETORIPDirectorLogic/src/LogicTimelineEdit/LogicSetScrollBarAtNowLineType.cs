/*
 * Three placements numbered 0 to 2 in order. Left is 0 and therefore the default.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicSetScrollBarAtNowLineType
    {
        Left,
        Center,
        Right
    }
}
