/*
 * View contract for a user properties form: settable login, name, surname and owner-group text, an
 * Owner user, and an observable collection of available groups, with only an OK command.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlProperties : ICtrlLogicActionView
    {
        ICommand OKCommand { get; }

        string Login { get; set; }
        string Name { get; set; }
        string Surname { get; set; }
        string OwnerGroups { get; set; }

        ICtrlUser Owner { get; set; }

        ICtrlObservableCollection<ICtrlUser> AvailableGroups { get; set; }
    }
}
