/*
 * List of data objects with bulk persistence added: insert all, optionally in bulk mode or inside
 * a transaction, update all, replace-into all, and AddRange.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAListDataObjectBase<T> : IList<T> where T : IDADataObjectBase<T>
    {
        ReturnCode InsertAll();

        ReturnCode InsertAll(bool _bulkMode);

        ReturnCode InsertAll(IDADBTransaction _transaction);

        ReturnCodeGeneric<int> UpdateAll();

        ReturnCodeGeneric<int> ReplaceIntoAll();

        void AddRange(IEnumerable<T> collection);
    }
}
