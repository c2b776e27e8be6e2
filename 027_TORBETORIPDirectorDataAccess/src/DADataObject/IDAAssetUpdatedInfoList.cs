/*
 * Declares a cloneable, comparable wrapper around a list of IDAAssetUpdatedInfo entries. The
 * property has no setter, so callers can change the list's contents but cannot replace the list.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAssetUpdatedInfoList
        : IDADataObjectBase<IDAAssetUpdatedInfoList>,
        ICloneable, IComparable, IEquatable<IDAAssetUpdatedInfoList>, IComparable<IDAAssetUpdatedInfoList>
    {
        List<IDAAssetUpdatedInfo> AssetUpdatedInfos { get; }
	}
}
