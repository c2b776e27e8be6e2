/*
 * Internal linked-tree contract over gangable elements. It loads from a query with parameters and
 * a predicate that matches the main element, and adds a step that sets that main element.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateLinkedTree<T> : IDALinkedTree<T>
      where T : IDAGangable<T>
  {
    void SetMainElementFirstGangChild();
    ReturnCodeGeneric<bool> GetFromDB(string _query, Predicate<T> _MatchForMain, params object[] _parms);
  }
}
