/*
 * Lists the shortcut store operations: inserting by virtual key or by scan code, each with shift,
 * ctrl and alt modifiers, and loading one shortcut, all shortcuts, or those of one application.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DAConfigShortcut
    /// </summary>
    internal interface IDAConfigShortcutStatic
    {
        ReturnCode InsertVirtualKey(int _shortcutID, int _vk, bool _shift, bool _ctrl, bool _alt, int _application);
        ReturnCode InsertScanCode(int _shortcutID, int _scanCode, bool _shift, bool _ctrl, bool _alt, int _application);

        ReturnCodeGeneric<List<IDAConfigShortcut>> LoadShortcutsForAnApplication(int _application);
        ReturnCodeGeneric<List<IDAConfigShortcut>> LoadAllShortcuts();
        /// <summary>
        /// Returns a single shortcut inside ReturnCodeGeneric, so a failed lookup can be reported
        /// through the return code.
        /// </summary>
        ReturnCodeGeneric<IDAConfigShortcut> LoadShortcut(int _shortcutID);
    }
}
