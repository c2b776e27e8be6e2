/*
 * Joins the internal and public GPI output list contracts and adds read-only access to an
 * ILogicInfoGPIOuts.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlInfoGPIOutsPrivate : ICtrlInfoGPIOutsInternal, ICtrlInfoGPIOuts
    {
        ILogicInfoGPIOuts SourceInfoGPIOuts { get; }
    }
}
