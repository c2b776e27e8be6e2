/*
 * Holds a string Object, an int Type and an int FormID; forms reach their tags through
 * IDALayOutForm.Tag.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALayOutTag : IDADataObjectBase<IDALayOutTag>, ICloneable, IComparable, IEquatable<IDALayOutTag>, IComparable<IDALayOutTag>
    {
        DataPrimitif<string> Object { get; }

        DataPrimitif<int> Type { get; }

        DataPrimitif<int> FormID { get; }
    }
}
