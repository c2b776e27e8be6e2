/*
 * Extends ICtrlLogicActionView with a working and a default list of ICtrlPlaylistColumn, the
 * selected column, and cancel, default and OK commands. It also declares two methods that are
 * called directly instead of through commands.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlOrganizeColumns : ICtrlLogicActionView
    {
        ObservableCollection<ICtrlPlaylistColumn> ColumnList { get; set; }
        ObservableCollection<ICtrlPlaylistColumn> DefaultColumnList { get; set; }
        ICtrlPlaylistColumn SelectedColumn { get; set; }
        ICommand CancelCommand { get; }
        ICommand DefaultCommand { get; }
        ICommand OKCommand { get; }

        /// <summary>
        /// Takes the FrameworkElement involved as its parameter, while SortByCol takes a header
        /// string.
        /// </summary>
        void ExecuteDragDropAskedCommand(FrameworkElement _Param);
        void SortByCol(string _header);
    }
}
