/*
 * Settable row pairing a log id (column LOG_ID) with a logsheet id (LOGSHEET_ID); neither
 * tolerates null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALogIDLogSheetID 
    {
         [DataPrimitif("LOG_ID", NullPolicyTypes.NullIsNotTolerated)]
         int ID { get; set; }

         [DataPrimitif("LOGSHEET_ID", NullPolicyTypes.NullIsNotTolerated)]
         int LogSheetID { get; set; }
    }
}
