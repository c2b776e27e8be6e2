using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A scheduled ingest group, read-only. Its days are seven separate booleans rather than a bit
    /// mask, so a day filter has to test each flag. GroupGuid is a string, not a Guid, which
    /// matches the string keys IDAIngestGroupStatic takes. DateFrom and DateTo are DateTime values,
    /// while TCIn is a timecode.
    /// </summary>
    interface IDAIngestGroup : IDADataObjectBase<IDAIngestGroup>
    {
        /// <summary>
        /// Access property DateFrom
        /// </summary>
        DataPrimitif<DateTime> DateFrom { get; }

        /// <summary>
        /// Access property DateTo
        /// </summary>
        DataPrimitif<DateTime> DateTo { get; }

        /// <summary>
        /// Access property Duration
        /// </summary>
        DataPrimitif<int> Duration { get; }

        /// <summary>
        /// Access property Frequence
        /// </summary>
        DataPrimitif<int> Frequence { get; }

        /// <summary>
        /// Access property Friday
        /// </summary>
        DataPrimitif<bool> Friday { get; }

        /// <summary>
        /// Access property GroupGuid
        /// </summary>
        DataPrimitif<string> GroupGuid { get; }

        /// <summary>
        /// Access property GroupType
        /// </summary>
        DataPrimitif<byte> GroupType { get; }

        /// <summary>
        /// Access property ID
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// Access property Monday
        /// </summary>
        DataPrimitif<bool> Monday { get; }

        /// <summary>
        /// Access property Saturday
        /// </summary>
        DataPrimitif<bool> Saturday { get; }

        /// <summary>
        /// Access property Sunday
        /// </summary>
        DataPrimitif<bool> Sunday { get; }

        /// <summary>
        /// Access property TCIn
        /// </summary>
        DataObject<TimeCode> TCIn { get; }

        /// <summary>
        /// Access property Thursday
        /// </summary>
        DataPrimitif<bool> Thursday { get; }

        /// <summary>
        /// Access property Tuesday
        /// </summary>
        DataPrimitif<bool> Tuesday { get; }

        /// <summary>
        /// Access property Wednesday
        /// </summary>
        DataPrimitif<bool> Wednesday { get; }
    }
}
