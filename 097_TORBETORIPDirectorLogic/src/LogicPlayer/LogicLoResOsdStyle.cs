/*
 * Three styles; None equals 0 and so is the enum's default value.
 */
namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    public enum LogicLoResOsdStyle
    {
        None,
        Style1,
        Style2
    }

}
