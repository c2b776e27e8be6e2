/*
 * Internal read-only contract for a locator's fields. Byte, int and string values are wrapped in
 * DataPrimitif, and TimeCode values in DataObject.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataLocatorsLocator
    {
        /// <summary>
        /// No member has a setter, so callers reach values through the wrapper objects rather than
        /// replacing them.
        /// </summary>
        DataPrimitif<byte> Action { get; }
        DataPrimitif<int> Color { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<int> ElementId { get; }
        DataPrimitif<byte> ElementType { get; }
        DataPrimitif<int> Id { get; }
        DataPrimitif<int> ParentId { get; }
        DataPrimitif<byte> PrimaryType { get; }
        DataPrimitif<byte> TCNegative { get; }
        DataObject<TimeCode> TimeCodePrimary { get; }
        DataObject<TimeCode> TimeCodeTod { get; }
        DataObject<TimeCode> TimeCodeUser { get; }
        DataObject<TimeCode> VirtualTimecode { get; }

    }
}
