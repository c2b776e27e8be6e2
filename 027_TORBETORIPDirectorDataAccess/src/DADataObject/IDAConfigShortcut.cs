/*
 * Describes a stored keyboard shortcut for an application, holding both a virtual key and a scan
 * code, with a UseScanCode flag beside them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DAConfigShortcut
    /// </summary>
    internal interface IDAConfigShortcut : IDADataObjectBase<IDAConfigShortcut>
    {
        DataPrimitif<int> ID { get; }

        DataPrimitif<int> VK { get; }

        DataPrimitif<int> ScanCode { get; }

        DataPrimitif<bool> UseScanCode { get; }

        DataPrimitif<int> Application { get; }
    }
}
