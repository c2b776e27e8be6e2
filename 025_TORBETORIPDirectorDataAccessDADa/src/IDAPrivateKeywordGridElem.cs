/*
 * Internal keyword grid element contract that joins the hierarchical and data-object members and
 * adds a settable Keyword reference.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateKeywordGridElem : IDAKeywordGridElem, IDAPrivateHierarchicalDataObject<IDAKeywordGridElem>, IDAHierarchicalDataObject<IDAKeywordGridElem>, IDAPrivateDataObject<IDAKeywordGridElem>, IDADataObjectBase<IDAKeywordGridElem>, ICloneable, IComparable, IEquatable<IDAKeywordGridElem>, IComparable<IDAKeywordGridElem>
  {
    IDAKeyword Keyword
    {
      get;
      set;
    }
  }
}
