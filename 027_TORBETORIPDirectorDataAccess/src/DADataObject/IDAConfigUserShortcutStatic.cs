/*
 * Mirrors IDAConfigShortcutStatic, with each operation scoped by a leading _userID. The load
 * methods return IDAConfigShortcut rather than IDAConfigUserShortcut, so their results have the
 * global shortcut shape and carry no UserID field.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// static interface for DAConfigUserShortcut
    /// </summary>
    internal interface IDAConfigUserShortcutStatic
    {
        ReturnCode InsertVirtualKey(int _userID, int _shortcutID, int _vk, bool _shift, bool _ctrl, bool _alt, int _application);
        ReturnCode InsertScanCode(int _userID, int _shortcutID, int _scanCode, bool _shift, bool _ctrl, bool _alt, int _application);

        ReturnCodeGeneric<List<IDAConfigShortcut>> LoadAllShortcuts(int _userID);
        ReturnCodeGeneric<List<IDAConfigShortcut>> LoadShortcutsForAnApplication(int _userID, int _application);
        ReturnCodeGeneric<IDAConfigShortcut> LoadShortcut(int _userID, int _shortcutID);
    }
}
