/*
 * Merges the internal and public VTR status contracts and adds read-only access to an
 * ILogicVtrStatus.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlVtrStatusPrivate: ICtrlVtrStatusInternal, ICtrlVtrStatus
    {
        ILogicVtrStatus SourceVtrStatus { get; }
    }
}
