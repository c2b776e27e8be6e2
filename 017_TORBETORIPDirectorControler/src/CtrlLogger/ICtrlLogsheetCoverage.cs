/*
 * Same shape as ICtrlCoverage: a settable logsheet, a change event typed with this view and the
 * logsheet, and an OK command.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogsheetCoverage : ICtrlLogicActionView
    {
        ICtrlLogsheet Logsheet { get; set; }

        event IPEvent<ICtrlLogsheetCoverage, ICtrlLogsheet>.IPEventEventHandler eLogsheetChanged;

        ICommand OKCommand { get; }
    }
}
