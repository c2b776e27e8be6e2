/*
 * Declares job-level operations. It updates one job item's status and error text within a job
 * list, lists all items of a job list and fetches a single item of a job filtered by status.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemStatic
    {
        ReturnCodeGeneric<int> UpdateJobItem(CIPRemoteConstants.VtrBatchStatus _status, int _jobListID, int _jobListItemID, string _error);
        ReturnCodeGeneric<List<IDAVtrJobItem>> GetBatchList(int _jobListId);
        ReturnCodeGeneric<IDAVtrJobItem> GetBatchItem(int _jobId, CIPRemoteConstants.VtrBatchStatus _whereNotVtrBatchStatus);
    }
}
