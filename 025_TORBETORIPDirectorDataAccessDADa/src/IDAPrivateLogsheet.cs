/*
 * Internal logsheet contract that joins the nested-set and data-object members and adds a settable
 * keyword list.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateLogsheet : IDAPrivateNestedSet<IDALogsheet>, IDAPrivateDataObject<IDALogsheet>, IDALogsheet, IDANestedSet<IDALogsheet>, IDADataObjectBase<IDALogsheet>, ICloneable, IComparable, IEquatable<IDALogsheet>, IComparable<IDALogsheet>
  {
    List<IDAKeyword> Keywords
    {
      get;
      set;
    }
  }
}
