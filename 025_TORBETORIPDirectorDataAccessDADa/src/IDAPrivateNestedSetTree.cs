/*
 * Internal nested-set tree contract that holds an init flag, the root element and two SQL strings,
 * and can be disposed.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateNestedSetTree<T> : IDANestedSetTree<T>, IDisposable
      where T : IDANestedSet<T>
  {
    bool IsInit
    {
      get;
      set;
    }

    T RootElement
    {
      get;
      set;
    }

    string SQLQuery
    {
      get;
      set;
    }

    string SQLFilterQuery
    {
      get;
      set;
    }
  }
}
