/*
 * Merges ICtrlInfoGPIInInternal and ICtrlInfoGPIIn and adds a get-only property that yields an
 * ILogicInfoGPIIn.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlInfoGPIInPrivate : ICtrlInfoGPIInInternal, ICtrlInfoGPIIn
    {
        ILogicInfoGPIIn SourceInfoGPIIn { get; }        
    }
}
