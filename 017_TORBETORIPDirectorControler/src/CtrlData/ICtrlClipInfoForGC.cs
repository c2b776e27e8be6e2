/*
 * Public contract for the clip fields a channel exposes through ClipForGC: name, current TC
 * string, display key, clip id and IP clip id.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlClipInfoForGC
    {
        string ClipName { get; set; }
        string CurTC { get; set; }
        string DisplayLsmKey { get; set; }
        ICtrlIDLSMEx IdClip { get; set; }
        int IPClipID { get; set; }
    }
}
