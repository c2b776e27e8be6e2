/*
 * Declares the advanced ingest scheduler settings: int TrackHeight, SubTrackHeight and
 * MinMouseMove, all raw integers with no unit or bound fixed by this contract, each in its own
 * settable wrapper.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlIngestSchedulerAdvanced : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICtrlSettingBase<int> TrackHeight { get; set; }
        ICtrlSettingBase<int> SubTrackHeight { get; set; }
        ICtrlSettingBase<int> MinMouseMove { get; set; }
    }
}
