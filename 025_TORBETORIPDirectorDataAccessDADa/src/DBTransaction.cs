/*
 * Wraps one remote-database connection object, obtained from the data-access factory in the
 * constructor, behind begin, commit and rollback calls that return a ReturnCode instead of
 * throwing. Those three calls and Dispose all take the same lock, so transaction steps and
 * teardown on one instance run one at a time. Exceptions are logged under the "DADataObject" log
 * type rather than passed to the caller. A successful commit raises the commit-succeeded event.
 * Dispose hands the connection back to the factory for destruction and drops the event; after
 * that, begin, commit and rollback return NOT_OK.
 */
using System;
using System.Data;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DBTransaction : PrivateDBTransaction, IDADBTransaction
    {
        #region Events
        /// <summary>
        /// Subscriptions go to the inner IPEvent through a local copy of the field, so once Dispose
        /// has set it to null, add and remove are silently ignored.
        /// </summary>
        public event IPEvent<IDADBTransaction, IEmpty>.IPEventEventHandler eOnCommitSuceed { add { IPEvent<IDADBTransaction, IEmpty> _event = m_OnCommitSuceed; if (_event != null) _event.eEvent += value; } remove { IPEvent<IDADBTransaction, IEmpty> _event = m_OnCommitSuceed; if (_event != null) _event.eEvent -= value; } }
        private IPEvent<IDADBTransaction, IEmpty> m_OnCommitSuceed = new IPEvent<IDADBTransaction, IEmpty>(false);
        #endregion
        #region PrivateDBTransaction
        /// <summary>
        /// Explicit implementation gives holders of the PrivateDBTransaction interface the wrapped
        /// connection; it is null after Dispose or if the factory call failed.
        /// </summary>
        IInfraRemoteDb PrivateDBTransaction.IPRemoteDB { get { return m_IPRemoteDB; } }
        #endregion
        #region Properties
        private bool m_IsDisposed;
        private IInfraRemoteDb m_IPRemoteDB;
        private string m_LogType = "DADataObject";
        public bool IsTransactionOpened { get { return m_IPRemoteDB.IsTransactionOpened; } }
        #endregion
        #region private
        private object m_LockObject = new object();
        #endregion

        public DBTransaction()
            : base()
        {
            try
            {
                // If the factory throws, the exception is only logged and m_IPRemoteDB stays null,
                // so construction still succeeds but every begin, commit and rollback returns
                // NOT_OK.
                m_IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DBTransaction", m_LogType);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #region IDADBTransaction Members
        public ReturnCode BeginTransaction(IsolationLevel _isolationLevel)
        {
            ReturnCode _returnCode = ReturnCode.NOT_OK;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IPRemoteDB != null && !m_IsDisposed)
                    {
                        _returnCode = m_IPRemoteDB.BeginTransaction(_isolationLevel);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return _returnCode;
        }

        public ReturnCode CommitTransaction()
        {
            ReturnCode _returnCode = ReturnCode.NOT_OK;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IPRemoteDB != null && !m_IsDisposed)
                    {
                        _returnCode = m_IPRemoteDB.CommitTransaction();
                    }
                    // The NOT_OK path skips the raise, so the event field nulled by Dispose is
                    // never touched. Handlers run inside the lock, so other threads block until
                    // they return. If a handler throws, the exception is logged and the success
                    // code already assigned is still returned.
                    if (_returnCode)
                        m_OnCommitSuceed.RaiseEvent(this, Empty.Instance);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return _returnCode;
        }

        public ReturnCode RollBackTransaction()
        {
            ReturnCode _returnCode = ReturnCode.NOT_OK;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IPRemoteDB != null && !m_IsDisposed)
                    {
                        _returnCode = m_IPRemoteDB.RollBackTransaction();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return _returnCode;
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            try
            {
                lock (m_LockObject)
                {
                    if (m_IPRemoteDB != null)
                    {
                        // The flag is set before Destroy, so if Destroy throws, later calls still
                        // return NOT_OK even though the reference is not cleared.
                        m_IsDisposed = true;
                        InfraFactoryDataAccess.Instance.Destroy(m_IPRemoteDB);
                        m_IPRemoteDB = null;
                    }
                    // This runs even when no connection was created, so subscribers are released
                    // in every case.
                    m_OnCommitSuceed = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
