/*
 * Four numeric-pad modes, implicitly 0 to 3. MOVEBLOCK is the default value.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal enum LogicNumPadMode
    {
        MOVEBLOCK,
        MOVENL,
        TRIM,
        SPEED
    }
}
