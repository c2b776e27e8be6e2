/*
 * View contract for a group check list: a get-only Groups collection, settable selections held
 * both as ints and as ICtrlUser entries, and one check/uncheck command.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlPublishList : ICtrlLogicActionView
    {
        ICtrlObservableCollection<ICtrlUser> Groups { get; }
        ObservableCollection<int> SelectedGroups { get; set; }
        ObservableCollection<ICtrlUser> SelectedUserGroups { get; set; }

        ICommand CheckUncheckGroupCommand { get; }
    }
}
