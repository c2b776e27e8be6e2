/*
 * Declares a settings view contract for an ICtrlVtrEntryConfig, pairing Config with a separate
 * WorkingConfig of the same type and exposing a close command but no OK or cancel command.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlSerialComVTRSettings : ICtrlLogicActionView
    {
        ICommand CloseCommand { get; }

        ICtrlVtrEntryConfig Config { get; set;}
        ICtrlVtrEntryConfig WorkingConfig { get; set;}
    }
}
