/*
 * Declares the time-stamped settings page, which carries only one settable
 * ICtrlTimeStampedSettings object on the same base interfaces as the other pages.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlTimeStamped : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICtrlTimeStampedSettings TimeStampedSettings { get; set; }
    }
}
