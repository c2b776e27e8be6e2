/*
 * Declares a query that returns the ID and name pairs linked to one VTR batch item ID.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemGroupStatic
    {
        ReturnCodeGeneric<List<IDAUsersIDName>> GetUserIdLoginForBatchItemId(int _vtrBatchItemID);
    }
}
