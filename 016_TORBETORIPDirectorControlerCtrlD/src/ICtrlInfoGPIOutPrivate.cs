/*
 * Merges ICtrlInfoGPIOutInternal and ICtrlInfoGPIOut and adds a get-only property that yields an
 * ILogicInfoGPIOut.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlInfoGPIOutPrivate : ICtrlInfoGPIOutInternal, ICtrlInfoGPIOut
    {
        ILogicInfoGPIOut SourceInfoGPIOut { get; }
    }
}
