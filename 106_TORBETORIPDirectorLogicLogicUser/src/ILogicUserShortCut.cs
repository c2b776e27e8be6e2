using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Finds shortcuts both ways, key to command and command to key, for each target application,
    /// depending on the chosen keyboard layout.
    /// </summary>
    interface ILogicUserShortCut
    {
        /// <summary>
        /// Both ref arguments are filled in; the bool tells whether a value was found, from the
        /// database or the defaults.
        /// </summary>
        bool GetUserKeyAndAppliFromDBOtherwiseDef(LogicShortcutCommand _shortcut, ref Keys _key, ref string _application, int _currentUser, bool _isAzerty);
        /// <summary>
        /// Works only from memory, so it shows the last list loaded, not later changes in the
        /// database.
        /// </summary>
        Keys GetUserShortcutNoDB(LogicShortcutCommand _shortcut, LogicShortcutApplicationTarget _application);
        /// <summary>
        /// Reverse lookup from a key; two commands sharing one key within an application would make
        /// the answer unclear.
        /// </summary>
        LogicShortcutCommand GetUserShortcutNoDB(Keys key, LogicShortcutApplicationTarget _application);

        /// <summary>
        /// Changing the layout does not by itself switch the shortcut set; the two Set methods
        /// below do that.
        /// </summary>
        LogicKeyboardType KeyboardType
        {
            get;
            set;
        }

        /// <summary>
        /// called to reload shortcut list after a reset by Logging, because
        /// when we notify the users of the changes only Active users reload the list,
        /// - we don't want to notify each user at each update if he has indeed got the correct
        /// shortcut list loaded  
        /// </summary>
        void ReloadDBShortcutsFromDBIntoMemory();

        /// <summary>
        /// The shortcut list held in memory, which the NoDB lookups read.
        /// </summary>
        TORBETOR.IPDirector.Logic.LogicData.ILogicUserShortcuts UserShortcuts
        {
            get;
            set;
        }

        /// <summary>
        /// Puts the shortcut set for one layout in place; it must match KeyboardType.
        /// </summary>
        void SetTLAzertyShortcuts();

        void SetTLQwertyShortcuts();
        

    }
}
