/*
 * Internal list contract for data objects of type T, where U is the private object type. It adds
 * batch insert, with an optional bulk mode, and an update over every element that reports a row
 * count.
 */
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateListDataObjectBase<T, U> : IDAListDataObjectBase<T>, IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
      where T : IDADataObjectBase<T>
      where U : IDAPrivateDataObject<T>
  {
    ReturnCode InsertAll(IInfraRemoteDb _IpRemoteDb);
    ReturnCode InsertAll(IInfraRemoteDb _IpRemoteDb, bool _bulkMode);
    ReturnCodeGeneric<int> UpdateAll(IInfraRemoteDb _IpRemoteDb);
  }
}
