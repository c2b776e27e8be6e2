/*
 * Describes a language record as three required string columns, name, column_name and culture,
 * each read through a DataPrimitif wrapper, along with the cloning, comparison and equality
 * contracts.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALanguage : IDADataObjectBase<IDALanguage>, ICloneable, IComparable, IEquatable<IDALanguage>, IComparable<IDALanguage>
    {
        [DataPrimitif("name", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<string> Name { get; }

        [DataPrimitif("column_name", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<string> ColumnName { get; }

        [DataPrimitif("culture", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<string> Culture { get; }
    }
}
