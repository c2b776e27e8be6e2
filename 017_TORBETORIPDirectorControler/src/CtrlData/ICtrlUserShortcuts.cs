/*
 * Exposes application shortcuts as a get-only observable collection: callers change its contents,
 * not the reference.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlUserShortcuts
    {
        ICtrlObservableCollection<ICtrlApplicationShortcuts> Shortcuts
        {
            get; 
        }
    }
}
