/*
 * Pairs a timeline tag with a block as one selectable entry.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleTagSelection
    {
        ICtrlDataTimelineTag Tag { get; set; }
        ICtrlTleBlock Block  { get; set; }
    }
}
