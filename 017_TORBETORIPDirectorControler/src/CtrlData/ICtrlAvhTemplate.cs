/*
 * A per-user template holding Left and Right byte values, a gain and a visible channel count.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlAvhTemplate
    {
        string Name { get; set; }
        byte Left { get; set; }
        byte Right { get; set; }
        int Gain { get; set; }
        int VisibleChannels { get; set; }
        int UserID { get; set; }
    }
}
