/*
 * Declares the static source-by-take queries. Results are dictionaries keyed by int, and the
 * production-ID query holds a list of rows per key.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_SourceByTakeStatic
    {
        ReturnCodeGeneric<Dictionary<int, IDADCSourceByTakeBlocData>> GetSourceByTakeEmptyDicoFromTakeID(int _TakeID);
        ReturnCodeGeneric<bool> DeleteSourceByTakeFromTakeID(int _TakeID);
        ReturnCodeGeneric<Dictionary<int, List<IDADC_SourceByTake>>> GetSourceByTakeListFromProductionID(int _ProductionID);
    }
}
