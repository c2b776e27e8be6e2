/*
 * Internal source-item contract whose SelectFromDB returns items already typed as this private
 * interface, so callers need not cast each result.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateSourceCtrlSourceItem : IDASourceCtrlSourceItem, IDASourceItem, IDADataObjectBase<IDASourceItem>, ICloneable, IComparable, IEquatable<IDASourceItem>, IComparable<IDASourceItem>
  {
    ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> SelectFromDB(string _Query, object[] _Params, bool _SetWasChanged);
  }
}
