/*
 * Contract for an action view listing keyword grids to choose from, with OK, Cancel and Clear
 * commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlChooseDBGrid : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand ClearCommand { get; }
        bool IsDelete { get; set; }
        ICommand OKCommand { get; }
        /// <summary>
        /// The CtrlData qualifier is needed because this namespace declares its own
        /// ICtrlKeywordGrid interface.
        /// </summary>
        ICtrlObservableCollection<CtrlData.ICtrlKeywordGrid> GridList { get; }
        CtrlData.ICtrlKeywordGrid SelectedGrid { get; }
    }
}
