/*
 * A List<T> that writes its elements to a remote database by casting each one to the private type
 * U. InsertAll either inserts one by one and stops at the first failure, or, in bulk mode,
 * collects every element and hands the whole list to the first element's Insert. UpdateAll updates
 * one by one, stops at the first failure and sums the rows affected.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class ListDataObjectBase<T, U> : List<T>, IDAPrivateListDataObjectBase<T, U>
      where T : IDADataObjectBase<T>
      where U : IDAPrivateDataObject<T>
  {
    public ReturnCode InsertAll(IInfraRemoteDb _IpRemoteDb)
    {
      return (InsertAll(_IpRemoteDb, false));
    }

    public ReturnCode InsertAll(IInfraRemoteDb _IpRemoteDb, bool _bulkMode)
    {
      ReturnCode l_returnCode = ReturnCode.OnlyOk;
      List<object> l_arrayObject = new List<object>();

      #region IMPLEMENTATION

      foreach (T l_O in this)
      {
        if (_bulkMode == false)
        {
          // The cast goes through object because T cannot be converted to U directly; an element
          // that is not a U throws InvalidCastException here.
          l_returnCode = ((U)(object)l_O).Insert(_IpRemoteDb);
          if (l_returnCode.IsNotOk)
          {
            l_returnCode.StackInfo();
            break;
          }
        }
        else
        {
          l_arrayObject.Add(l_O);
        }
      }

      // An empty list makes no call and returns OK. Otherwise the bulk call's return code is
      // returned.
      if (_bulkMode == true && l_arrayObject.Count > 0)
      {
        // The first element only carries the call; it is also inside the list it receives.
        l_returnCode = ((U)l_arrayObject[0]).Insert(_IpRemoteDb, l_arrayObject);
        if (l_returnCode.IsNotOk)
        {
          l_returnCode.StackInfo();
        }
      }

      #endregion

      return (l_returnCode);
    }

    public ReturnCodeGeneric<int> UpdateAll(IInfraRemoteDb _IpRemoteDb)
    {
      ReturnCode l_returnCode = ReturnCode.OnlyOk;
      Int32 l_rowAffected = 0;

      #region IMPLEMENTATION

      foreach (T l_O in this)
      {
        l_returnCode = ((U)(object)l_O).Update(_IpRemoteDb);

        if (l_returnCode.IsNotOk)
        {
          l_returnCode.StackInfo();
          break;
        }

        // RowsAffected is read after each successful Update, so a failing element adds nothing.
        // For example, updates touching 1 and then 2 rows return 3.
        l_rowAffected += _IpRemoteDb.RowsAffected;
      }

      #endregion
      return (new ReturnCodeGeneric<int>(l_rowAffected, l_returnCode));
    }
  }
}
