/*
 * Contract for roll logic whose only declared member fetches roll groups as an observable
 * collection inside a ReturnCodeGeneric.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRollSL
{
    internal interface ICtrlLogicRollSL : ICtrlLogicActionSL, IGfxViewModelSL
    {
        ReturnCodeGeneric<ICtrlObservableCollection<ICtrlRollGroup>> GetRollGroups();
    }
}
