/*
 * Declares a locator whose members are all get-only wrappers: byte and int primitives, a
 * description and four TimeCode objects. Beside the VirtualTimecode property there is a
 * getVirtualTimecode method that takes a UInt32.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataLocatorsLocator
    {
        DataPrimitif<Byte> Action { get; }
        DataPrimitif<Int32> Color { get; }
        DataPrimitif<String> Description { get; }
        DataPrimitif<Int32> ElementId { get; }
        DataPrimitif<Byte> ElementType { get; }
        DataPrimitif<Int32> Id { get; }
        DataPrimitif<Int32> ParentId { get; }
        DataPrimitif<Byte> PrimaryType { get; }
        DataPrimitif<Byte> TCNegative { get; }
        DataObject<TimeCode> TimeCodePrimary { get; }
        DataObject<TimeCode> TimeCodeTod { get; }
        DataObject<TimeCode> TimeCodeUser { get; }
        DataObject<TimeCode> VirtualTimecode { get; }

        /// <summary>
        /// The interface does not extend ICloneable. Instead, the copy comes back inside a
        /// ReturnCodeGeneric typed to this interface rather than as an object.
        /// </summary>
        ReturnCodeGeneric<ILogicDataLocatorsLocator> Clone();
        TimeCode getVirtualTimecode(UInt32 _irqIN);
    }
}
