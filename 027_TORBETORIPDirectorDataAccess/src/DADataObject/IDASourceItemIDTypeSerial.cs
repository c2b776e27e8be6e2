/*
 * This is the same unwrapped int and SourceItemType pair as IDASourceItemIDType, plus a uint
 * StorageSerialNumber. The two interfaces do not inherit from each other.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASourceItemIDTypeSerial
    {
        #region Public Properties

        int ID { get; }
        CIPRemoteConstants.SourceItemType Type { get; }
        uint StorageSerialNumber { get; }

        #endregion Public Properties
    }
}
