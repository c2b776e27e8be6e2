using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Provate Part of Controller on Media
    /// </summary>
    internal interface ICtrlMediaPrivate: ICtrlMediaInternal, ICtrlMedia
    {
        /// <summary>
        /// Settable, so the logic media behind this controller can be replaced without creating a
        /// new controller.
        /// </summary>
        ILogicMedia SourceMedia { get; set; }
    }
}
