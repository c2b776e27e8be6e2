/*
 * Declares a view contract for adding a user: it holds a user, name, password and confirmed
 * password, a profile ID and a clean-mode flag, lists existing users and read-only profiles, and
 * offers add, cancel and profile-change commands.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    interface ICtrlNewUser : ICtrlLogicActionView
    {
        ICommand AddCommand { get; }

        ICommand CancelCommand { get; }
        
        ICtrlUser User { get; set; }
        String UserName { get; set; }
        String Password { get; set; }
        Int32 UserProfileID { get; set;}
        Boolean CleanMode { get; set; }
        String ConfirmedPassword { get; set; }
        ICtrlObservableCollection<ICtrlUser> Users { get; set; }
        ICtrlObservableCollection<ICtrlUser> UserProfiles { get; }
        ICommand UserProfileChangedCommand { get; }
        
        /// <summary>
        /// Returns a Boolean login check result for the entered user data.
        /// </summary>
        Boolean CheckUserLogin();
    }
}
