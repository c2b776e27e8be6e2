/*
 * Declares a query that returns the keywords attached to one VTR batch item, each with its ID,
 * value and position.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemKeywordStatic
    {
        ReturnCodeGeneric<List<IDAKeywordIdValuePosition>> GetVtrBatchItemKeywords( int _vtrBatchItemID );
    }
}
