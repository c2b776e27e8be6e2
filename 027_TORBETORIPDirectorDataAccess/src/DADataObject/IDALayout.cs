/*
 * Describes a saved layout: id, name, owner, description, type, modification date, fixed flag and
 * button colour, each bound to a column through DataPrimitif, plus its list of forms and a wrapped
 * icon image. Forms and Icon carry no DataPrimitif attribute, and Icon instead names Clone as its
 * copy helper.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALayout : IDADataObjectBase<IDALayout>, ICloneable, IComparable, IEquatable<IDALayout>, IComparable<IDALayout>
    {
        /// <summary>
        /// Property Date is bound to column datemodify, not to a column named date.
        /// </summary>
        [DataPrimitif("datemodify", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<DateTime> Date { get; }

        [DataPrimitif("isfixed", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<bool> IsFixed { get; }

        [DataPrimitif("id", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> ID { get; }

        [DataPrimitif("description", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<string> Description { get; }

        /// <summary>
        /// Type is stored as a byte, so any layout-type value must fit in 0 to 255.
        /// </summary>
        [DataPrimitif("type", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<byte> Type { get; }

        [DataPrimitif("name", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<string> Name { get; }

        [DataPrimitif("colorbutton", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> ButtonColor { get; }
        /// <summary>
        /// Refers to a list of layout's forms.
        /// </summary>
        List<IDALayOutForm> Forms { get; }

        /// <summary>
        /// Get or set the icon screenshot of the layout.
        /// </summary>
        [DataObjectCopyWithMethodHelper("Clone", true)]
        DataObject<ObjectWrapper<System.Drawing.Image>> Icon { get; }

        [DataPrimitif("owner", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<string> Owner { get; }
    }
}
