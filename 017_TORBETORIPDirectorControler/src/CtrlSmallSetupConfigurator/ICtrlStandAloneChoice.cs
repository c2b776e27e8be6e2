/*
 * Declares a choice view contract with two settable Boolean flags, Local and Clean, each with its
 * own command; no OK or cancel command is part of it.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlStandAloneChoice : ICtrlLogicActionView
    {
        ICommand LocalCommand { get; }
        ICommand CleanCommand { get; }

        Boolean Local { get; set; }
        Boolean Clean { get; set; }
    }
}
