/*
 * Returned by IDASDTIParamsStatic.GetMachineParameters, it carries play and record byte masks and
 * a machine ID.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARcGetMachineParameters
    {
        byte MaskPlay { get; set; }
        byte MaskRec { get; set; }
        uint PasserelleMachineID { get; set; }
    }
}
