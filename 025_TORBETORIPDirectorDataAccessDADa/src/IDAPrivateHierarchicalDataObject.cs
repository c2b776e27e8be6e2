/*
 * Internal contract for hierarchical data objects that adds a settable flag recording whether the
 * hierarchy has been loaded.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateHierarchicalDataObject<T> : IDAHierarchicalDataObject<T>, IDADataObjectBase<T>, ICloneable, IComparable, IEquatable<T>, IComparable<T>
      where T : IDADataObjectBase<T>
  {
    bool IsHierarchyLoaded
    {
      get;
      set;
    }
  }
}
