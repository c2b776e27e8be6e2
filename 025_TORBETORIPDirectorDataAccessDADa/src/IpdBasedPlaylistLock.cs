/*
 * Holds a database lock on one playlist item while it is being edited, using two transactions from
 * the factory. Lock opens the lock transaction and bumps, or first creates, the item's row in
 * IpdBasedPlaylistItem_Lock. It also opens the operation transaction, which callers reach through
 * OperationDbTransaction for their own writes. Commit or RollBack, called directly or through
 * UnLock, finishes the operation transaction first and the lock transaction second, so the lock is
 * released only after the work is settled. Dispose rolls back whatever is still open, destroys
 * both transactions and removes the instance from a static list of live locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IpdBasedPlaylistLock : IDAPrivateIpdBasedPlaylistLock
    {
        /// <summary>
        /// Transaction whose only work is the write on IpdBasedPlaylistItem_Lock; it stays open for
        /// as long as IsLocked is true.
        /// </summary>
        PrivateDBTransaction m_LockDbTransaction = null;
        PrivateDBTransaction m_OperationDbTransaction = null;

        /// <summary>
        /// True from a successful Lock until a successful Commit, RollBack or Dispose; while it is
        /// set, Lock returns OK without touching the database.
        /// </summary>
        public bool IsLocked { get; private set; }


        private int m_IpdBasedPlaylistItemID = -1;
        private DateTime m_CreationTime = DateTime.Now;
        private string m_StackTrace;

        public Infrastructure.InfraRemoteDB.InfraEnumStatus Status
        {
            get
            {
                return m_OperationDbTransaction.IPRemoteDB.Status;
            }
        }

        public IDADBTransaction OperationDbTransaction
        {
            get
            {
                return m_OperationDbTransaction;
            }
        }

        public PrivateDBTransaction OperationDbTransactionPrivate
        {
            get
            {
                return m_OperationDbTransaction;
            }
        }

        /// <summary>
        /// List of every constructed instance not yet disposed; the constructor and Dispose both
        /// lock the list itself before changing it.
        /// </summary>
        static List<IpdBasedPlaylistLock> s_NbInstances = new List<IpdBasedPlaylistLock>();

        public IpdBasedPlaylistLock(int _ipdBasedPlaylistItemID)
        {
            m_StackTrace = Environment.StackTrace;
            lock (s_NbInstances)
            {
                s_NbInstances.Add(this);
            }
            IsLocked = false;
            m_IpdBasedPlaylistItemID = _ipdBasedPlaylistItemID;
            // Both transactions are created here but not begun; Lock begins them.
            m_LockDbTransaction = DAFactory.Instance.CreateIDADBTransaction("InsertElems") as PrivateDBTransaction;
            m_OperationDbTransaction = DAFactory.Instance.CreateIDADBTransaction("InsertElems") as PrivateDBTransaction;
        }

        public ReturnCode Lock()
        {

            ReturnCode _returnCode = ReturnCode.NOT_OK;
            if (IsLocked == false)
            {
                // The lock transaction must begin first; if it cannot, _returnCode stays NOT_OK
                // and both transactions are rolled back below.
                if (m_LockDbTransaction.BeginTransaction(IsolationLevel.ReadCommitted))
                {
                    m_OperationDbTransaction.BeginTransaction(IsolationLevel.ReadUncommitted);
                    // Bumping Revision inside the open transaction writes the item's lock row, so
                    // the row stays held until commit or rollback, and another instance running
                    // this update on the same ID waits. One affected row means the lock row
                    // already existed.
                    ReturnCodeGeneric<int> _res = m_LockDbTransaction.IPRemoteDB.Update("UPDATE IpdBasedPlaylistItem_Lock SET Revision = Revision + 1 WHERE IpdBasedPlaylistItemID = @1", m_IpdBasedPlaylistItemID);

                    if (_res)
                    {
                        if (_res.ReturnValue == 1)
                        {
                            _returnCode = ReturnCode.OK;
                        }
                        else
                        {
                            // Zero rows updated means there is no lock row yet, so one is inserted
                            // from IpdBasedPlaylistItem; an ID with no matching item inserts zero
                            // rows and the lock fails.
                            _res = m_LockDbTransaction.IPRemoteDB.Update("INSERT INTO IpdBasedPlaylistItem_Lock(IpdBasedPlaylistItemID) ((SELECT ID FROM IpdBasedPlaylistItem WHERE ID=@1))", m_IpdBasedPlaylistItemID);
                            if (_res && _res.ReturnValue == 1)
                            {
                                _returnCode = ReturnCode.OK;
                            }
                        }
                    }
                }
                if (_returnCode == ReturnCode.OK)
                {
                    IsLocked = true;
                }
                else
                {
                    m_OperationDbTransaction.RollBackTransaction();
                    m_LockDbTransaction.RollBackTransaction();
                }
            }
            else
            {
                // A second Lock on an already locked instance does nothing and reports OK.
                _returnCode = ReturnCode.OK;
            }
            return _returnCode;
        }



        public ReturnCode UnLock(bool _commit)
        {
            // Calling UnLock while not locked returns NOT_OK and does nothing.
            ReturnCode res = ReturnCode.NOT_OK;
            if (IsLocked == true)
            {
                if (_commit == true)
                {
                    res = Commit();
                }
                else
                {
                    res = RollBack();
                }
            }
            return res;
        }

        public ReturnCode RollBack()
        {
            ReturnCode res = ReturnCode.OK;

            // The caller's writes are undone before the lock transaction ends, so the item stays
            // locked until they are gone.
            res = m_OperationDbTransaction.RollBackTransaction();
            if (res == true)
            {
                res = m_LockDbTransaction.RollBackTransaction();
                if (res == true)
                {
                    IsLocked = false;
                }
            }
            else
            {
                // Even when the operation rollback fails, the lock transaction is still rolled
                // back; the returned code then comes only from that second rollback, and if it
                // also fails the instance tears itself down through Dispose.
                res = m_LockDbTransaction.RollBackTransaction();
                if (res == true)
                {
                    IsLocked = false;
                }
                else
                {
                    Dispose();
                }
            }
            return res;
        }

        public ReturnCode Commit()
        {
            ReturnCode res = ReturnCode.OK;


            // The caller's writes commit first, and only then is the lock transaction committed,
            // which releases the lock. If the first commit fails, the lock transaction is rolled
            // back instead, which discards the bumped Revision.
            res = m_OperationDbTransaction.CommitTransaction();
            if (res == true)
            {
                res = m_LockDbTransaction.CommitTransaction();
                // If the operation commit succeeded but this one fails, IsLocked stays true and
                // the failure code is returned.
                if (res == true)
                {
                    IsLocked = false;
                }
            }
            else
            {
                res = m_LockDbTransaction.RollBackTransaction();
                if (res == true)
                {
                    IsLocked = false;
                }
                else
                {
                    Dispose();
                }
            }
            return res;
        }

        public void Dispose()
        {
            if (IsLocked == true)
            {
                // IsLocked is cleared before RollBack, so if RollBack falls back to Dispose, the
                // nested call skips this branch; the null checks below then skip transactions that
                // the nested call already destroyed.
                IsLocked = false;
                RollBack();
            }
            if (m_OperationDbTransaction != null)
            {

                // Open transactions are rolled back before the factory destroys them, which also
                // covers an instance disposed after a failed or missing Lock.
                if (m_OperationDbTransaction.IsTransactionOpened == true)
                {
                    m_OperationDbTransaction.RollBackTransaction();
                }
                InfraFactoryDataAccess.Instance.Destroy(m_OperationDbTransaction);
                m_OperationDbTransaction = null;

            }
            if (m_LockDbTransaction != null)
            {
                if (m_LockDbTransaction.IsTransactionOpened == true)
                {
                    m_LockDbTransaction.RollBackTransaction();
                }
                InfraFactoryDataAccess.Instance.Destroy(m_LockDbTransaction);
                m_LockDbTransaction = null;
            }
            lock (s_NbInstances)
            {
                if (s_NbInstances.Contains(this) == true)
                {
                    s_NbInstances.Remove(this);
                }
            }
        }
    }
}
