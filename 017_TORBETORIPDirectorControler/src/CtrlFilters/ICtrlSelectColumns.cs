/*
 * Contract for the column-selection dialog view model: commands to add and remove columns, select
 * or unselect all, show visible columns, and confirm or cancel, plus settable label texts and
 * quick-text search settings.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlFilters
{
    interface ICtrlSelectColumns : ICtrlLogicActionView, IGfxViewModelBase
    {
        ICommand AddCommand { get; }
        string BtnVisibleColumnsText { get; set; }
        ICommand CancelCommand { get; }
        string GbLeftText { get; set; }
        string GbRightText { get; set; }
        ICommand OKCommand { get; }
        /// <summary>
        /// Its type is the PluginGridType nested in CIPRemoteConstants from the infrastructure
        /// library.
        /// </summary>
        CIPRemoteConstants.PluginGridType PluginType { get; set; }
        string QuickTextDescription { get; set; }
        bool QuickTextSearch { get; set; }
        ICommand RemoveCommand { get; }
        ICommand SelectAllCommand { get; }
        ICommand UnselectAllCommand { get; }
        ICommand VisibleColumnsCommand { get; }
    }
}
