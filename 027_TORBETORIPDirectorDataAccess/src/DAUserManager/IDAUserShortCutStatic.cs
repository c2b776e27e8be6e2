/*
 * Declares database operations for keyboard shortcuts per application target. It covers inserting
 * and updating defaults, reading and updating per-user entries, resetting user entries at several
 * scopes, and removing entries for users that no longer exist. Default records carry two key
 * codes, a general one and a QWERTY one. Per-user calls take the user id and an AZERTY flag so
 * that the key code can be read or written for the right keyboard layout.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal interface IDAUserShortCutStatic
    {
        #region interface methods
        #region [SHORTCUTS] ...

        /// <summary>
        /// Each default shortcut stores two virtual-key codes, one general and one for QWERTY.
        /// </summary>
        bool InsertDefaultShortcutInDB(int _shortcut, int vk, int vkQWERTY, DAShortcutApplicationTarget application);

        /// <summary>
        /// Besides the layout flag, a second flag controls whether the keyboard type is taken into
        /// account.
        /// </summary>
        bool UpdateUserShortcutInDB2(int Shortcut, int vk, DAShortcutApplicationTarget application,
                                            bool _shouldCareAboutKeyboardType, int _currentUser, bool _isAzerty);


        bool UpdateKeyAndAppliShortcutInDB(int Shortcut, int vk, int vkQWERTY,
                                                                        DAShortcutApplicationTarget application);

        /// <summary>
        /// One overload takes both key codes. The other takes a single code plus an AZERTY flag.
        /// </summary>
        bool InsertDefaultShortcutInDBIfNotExists(int Shortcut, int vk, int vkQWERTY,
            DAShortcutApplicationTarget application);

        bool InsertDefaultShortcutInDBIfNotExists(int Shortcut, int vk, DAShortcutApplicationTarget application, bool _isAzerty);

        /// <summary>
        /// Update a shortcut in default settings db
        /// </summary>
        bool UpdateDefaultShortcutInDBIfNotExists(int Shortcut, int vk, string application, bool _isAzerty);

        bool CompareNbRowsWithDB(DAShortcutApplicationTarget _application, int _shortcutsCount);

        /// <summary>
        /// The dictionary is passed by ref, so the method can replace the caller's dictionary
        /// rather than only fill it.
        /// </summary>
        void GetDefaultShortcutsForAnAppli(DAShortcutApplicationTarget application, ref Dictionary<int, int> Shortcuts, bool _isAzerty);

        /// <summary>
        /// The current user id is also passed by ref, so the call can change it for the caller.
        /// </summary>
        void GetUserShortcutsForAnAppli(int userID, DAShortcutApplicationTarget application,
            ref Dictionary<int, int> Shortcuts, ref int _currentUser, bool _isAzerty);

        int GetUserShortcutFromDB(int key, DAShortcutApplicationTarget application, int _currentUser, bool _isAzerty);

        int GetUserShortcutFromDB(int shortcut, DAShortcutApplicationTarget application, int _currentUser);

        /// <summary>
        /// The found key and application come back through the ref parameters, and the bool reports
        /// success.
        /// </summary>
        bool GetUserKeyAndAppliFromDB(int shortcutID, ref int key, ref string application, int _currentUser, bool _isAzerty);

        bool CheckConfigShortcut(int nbOfEntries);

        void ResetDefaultShortcutToFactory();

        /// <summary>
        /// The three reset methods cover one shortcut, all shortcuts of one application, and all
        /// shortcuts of one user. ResetEveryUserShortcutForAllUsers extends this to every user.
        /// </summary>
        void ResetOneUserShortcut(string Shortcut, string application, int _currentUser);

        void ResetEveryUserShortcut(string application, int _currentUser);


        void ResetEveryUserShortcut(int _currentUser);


        void ResetEveryUserShortcutForAllUsers();

        /// <summary>
        /// Update a shortcut in default settings db
        /// </summary>
        bool UpdateDefaultShortcutInDB(string Shortcut, int vk, string application, bool _isAzerty);

        bool UpdateUserShortcutInDB(string Shortcut, int vk, string application, bool _shouldCareAboutKeyboardType,
            int _currentUser, bool _isAzerty);


        int GetDefaultShortcutFromDB(int key, string application, bool _isAzerty);

        bool GetDefKeyAndAppliFromDB(int shortcutID, ref int key, ref string application, bool _isAzerty);

        bool DeleteNonExistingUser(int userId);
        #endregion
        #endregion
    }
}
