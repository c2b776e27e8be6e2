/*
 * Describes a locator attached to an element: its id, parent id, element id and type, description,
 * colour, action and negative flag, plus three timecodes (primary, time of day, user) and the
 * primary type. The three timecodes are DataObject wrappers with Clone named as copy helper, while
 * the rest are DataPrimitif columns; VirtualTimecode has no column attribute.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALocator : IDADataObjectBase<IDALocator>, ICloneable, IComparable, IEquatable<IDALocator>, IComparable<IDALocator>
    {
        [DataPrimitif("id", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> Id { get; }

        [DataPrimitif("id_parent", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> ParentId { get; }

        [DataPrimitif("description", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<string> Description { get; }

        [DataPrimitif("element_id", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> ElementId { get; }

        /// <summary>
        /// ElementType, PrimaryType, Action and TCNegative are bytes, so their values must fit in 0
        /// to 255.
        /// </summary>
        [DataPrimitif("element_type", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<byte> ElementType { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("timecode_primary", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> TimeCodePrimary { get; }

        [DataPrimitif("primary_type", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<byte> PrimaryType { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("timecode_tod", NullPolicyTypes.NullIsNotTolerated)]
         DataObject<TimeCode> TimeCodeTod { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("timecode_user", NullPolicyTypes.NullIsNotTolerated)]
         DataObject<TimeCode> TimeCodeUser { get; }

        [DataPrimitif("color", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> Color { get; }

        /// <summary>
        /// Action is the only byte column that tolerates null.
        /// </summary>
        [DataPrimitif("action", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<byte> Action { get; }

        [DataPrimitif("negative", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<byte> TCNegative { get; }

        /// <summary>
        /// Virtual timecode computed by UpdatePrimaryType.
        /// </summary>
        TimeCode VirtualTimecode { get; }
    }
}
