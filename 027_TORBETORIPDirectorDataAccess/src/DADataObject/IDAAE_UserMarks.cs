/*
 * Read-only view of a user mark: the timeline id it belongs to, an unsigned IRQIn value and a byte
 * type, each wrapped in DataPrimitif.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    // ReSharper disable once InconsistentNaming
    internal interface IDAAE_UserMarks : IDADataObjectBase<IDAAE_UserMarks>
    {
        DataPrimitif<Int32> TimelineId { get; }
        DataPrimitif<UInt32> IRQIn { get; }
        DataPrimitif<Byte> Type { get; }
    }
}
