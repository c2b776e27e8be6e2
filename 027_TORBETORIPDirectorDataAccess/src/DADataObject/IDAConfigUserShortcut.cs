/*
 * Per-user form of the shortcut record. It has the same key fields as IDAConfigShortcut, plus
 * UserID and ShortcutID to tie it to a user and a shortcut.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DAConfigUserShortcut
    /// </summary>
    internal interface IDAConfigUserShortcut : IDADataObjectBase<IDAConfigUserShortcut>
    {
        DataPrimitif<int> UserID { get; }

        DataPrimitif<int> ShortcutID { get; }

        DataPrimitif<int> VK { get; }

        DataPrimitif<int> ScanCode { get; }

        DataPrimitif<bool> UseScanCode { get; }

        DataPrimitif<int> Application { get; }
    }
}
