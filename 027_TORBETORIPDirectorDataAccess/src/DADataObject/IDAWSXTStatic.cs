/*
 * Declares a single query that returns the full list of XT machine records.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSXTStatic
    {
        ReturnCodeGeneric<List<IDAWSXT>> GetFullXTList();
    }
}
