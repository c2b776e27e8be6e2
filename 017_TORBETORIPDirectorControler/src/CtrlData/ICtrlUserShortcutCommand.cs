/*
 * Describes one shortcut binding: an int key paired with a ShortcutCommand, plus settable Readonly
 * and Updated flags.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlUserShortcutCommand
    {
        /// <summary>
        /// A plain int; no range or key enum is enforced here.
        /// </summary>
        int Key
        {
            get;
            set;
        }

        TORBETOR.IPDirector.Controler.CtrlUserManager.ShortcutCommand Command
        {
            get; 
            set;
        }

        bool Readonly
        {
            get; 
            set;
        }

        bool Updated
        {
            get;
            set;
        }
        
    }
}
