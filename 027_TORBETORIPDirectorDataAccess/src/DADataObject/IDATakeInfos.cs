/*
 * Wraps an array of IDATakeInfo items, each inside a DataObject, as a cloneable, comparable and
 * equatable data object.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDATakeInfos : IDADataObjectBase<IDATakeInfos>, ICloneable, IComparable, IEquatable<IDATakeInfos>, IComparable<IDATakeInfos>
    {
        DataObject<IDATakeInfo>[] TakeInfoList { get; }
    }

}
