/*
 * Internal playlist-lock contract that exposes its private database transaction and a status. It
 * is IDisposable, so holders should dispose it once they are done.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIpdBasedPlaylistLock : IDAIpdBasedPlaylistLock, IDisposable
  {
    PrivateDBTransaction OperationDbTransactionPrivate
    {
      get;
    }

    InfraEnumStatus Status
    {
      get;
    }
  }
}
