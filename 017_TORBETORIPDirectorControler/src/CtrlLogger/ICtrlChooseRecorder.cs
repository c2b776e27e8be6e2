/*
 * View contract for picking a recorder: a logger network tree to browse, the storages currently
 * selected, and OK and Cancel commands.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlChooseRecorder : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }

		/// <summary>
		/// System.Collections.ObjectModel is not imported here, so this ObservableCollection is a
		/// type from one of the imported or enclosing namespaces.
		/// </summary>
		ObservableCollection<ICtrlLoggerNetworkElem> LoggerNetworkTree { get; set; }

        ObservableCollection<ICtrlStorage> SelectedStorage { get; set; }
    }
}
