/*
 * View contract for a publish dialog that works on available and selected group collections
 * through add, remove and clear commands, confirmed by OK or Cancel.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlPublish : ICtrlLogicActionView
    {
        ICommand AddCommand { get; }
        ICommand CancelCommand { get; }
        ICommand ClearSelectionCommand { get; }
        ICommand OKCommand { get; }
        ICommand RemoveCommand { get; }
        /// <summary>
        /// ExistantGroups is a plain List, so adding to it raises no collection-change
        /// notification, unlike the two collections below.
        /// </summary>
        List<ICtrlUser> ExistantGroups { get; set; }
        ICtrlObservableCollection<ICtrlUser> AvailableGroups { get; set; }
        ICtrlObservableCollection<ICtrlUser> SelectedGroups { get; set; }
    }
}
