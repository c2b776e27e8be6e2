/*
 * View contract showing coverage for one logsheet: a settable Logsheet, an eLogsheetChanged event
 * typed with this view and the logsheet, and an OK command.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlCoverage : ICtrlLogicActionView
    {

        ICtrlLogsheet Logsheet { get; set; }

        event IPEvent<ICtrlCoverage, ICtrlLogsheet>.IPEventEventHandler eLogsheetChanged;

        ICommand OKCommand { get; }
    }
}
