/*
 * Declares a disposable playlist lock that exposes its own database transaction. UnLock takes a
 * commit flag, separate Commit and RollBack calls exist, and IsLocked reports whether the lock is
 * held.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIpdBasedPlaylistLock : IDisposable
    {
        ReturnCode Lock();

        ReturnCode UnLock(bool _commit);

        IDADBTransaction OperationDbTransaction { get; }

        ReturnCode Commit();

        ReturnCode RollBack();
        
        bool IsLocked { get; }
    }
}
