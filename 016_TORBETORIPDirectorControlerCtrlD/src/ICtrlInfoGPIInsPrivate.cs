/*
 * Joins the internal and public GPI input list contracts and adds read-only access to an
 * ILogicInfoGPIIns.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlInfoGPIInsPrivate : ICtrlInfoGPIInsInternal, ICtrlInfoGPIIns
    {
        ILogicInfoGPIIns SourceInfoGPIIns { get; }
    }
}
