using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Transaction interface for a database
    /// </summary>
    internal interface IDADBTransaction : IDisposable
    {
        #region datas
        /// <summary>
        /// Is a transaction currently being executed ?
        /// </summary>
        bool IsTransactionOpened { get; }
        #endregion

        #region events
        /// <summary>
        /// The transaction succesfull ended
        /// </summary>
        event IPEvent<IDADBTransaction, IEmpty>.IPEventEventHandler eOnCommitSuceed;
        #endregion

        #region methods
        /// <summary>
        /// Begins a database transaction with the specified isolation level.
        /// </summary>
        /// <param name="_isolationLevel">The isolation to use for the transaction.<remarks>This value should be one or more of the <see cref="T:System.Data.IsolationLevel">IsolationLevel</see> values.
        /// Also, be aware that not all providers support all isolation level values. In those cases, the transaction will try to upgrade to the next higher isolation level.</remarks></param>
        ReturnCode BeginTransaction(IsolationLevel _isolationLevel);

        /// <summary>
        /// Commits the database transaction.
        /// </summary>
        ReturnCode CommitTransaction();

        /// <summary>
        /// Rolls back a transaction from a pending state.
        /// </summary>
        /// <remarks>The RollBackTransaction method is equivalent to the T-SQL ROLLBACK TRANSACTION statement. It rolls back a transaction from a pending state.
        /// A transaction can only be rolled back from a pending state (after BeginTransaction has been called, but before CommitTransaction is invoked). The transaction is an action or a series of actions being performed at the data source.</remarks>>
        ReturnCode RollBackTransaction();
        #endregion

    }
}
