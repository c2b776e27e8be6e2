using TORBETOR.IPDirector.Controler.CtrlUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Groups shortcut commands by owning application.
    /// </summary>
    interface ICtrlApplicationShortcuts
    {
        /// <summary>
        /// The application to which belongs this shortcut
        /// </summary>
        ShortcutApplicationTarget Application { get; set; }

        /// <summary>
        /// The list of all shortcuts
        /// </summary>
        ICtrlObservableCollection<ICtrlUserShortcutCommand> Shortcuts { get; }
    }
}
