/*
 * Declares the logger settings page: an int delay, a protected-media prefix string, the
 * NoWarningAddPM and NoWarningDeactivation flags and an InverseCtlEnter flag, each wrapped in
 * ICtrlSettingBase<T>.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlIPLogger : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICtrlSettingBase<int> Delay { get; set; }
        ICtrlSettingBase<string> ProtectedMediaPrefix { get; set; }
        ICtrlSettingBase<bool> NoWarningAddPM { get; set; }
        ICtrlSettingBase<bool> NoWarningDeactivation { get; set; }
        ICtrlSettingBase<bool> InverseCtlEnter { get; set; }
    }
}
