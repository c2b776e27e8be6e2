/*
 * Pairs an LSM identifier with a video format kept as a raw byte.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIDLsmExVideoFormat
    {
        IDAIDLSMEx IDLSMEx { get; set; }
        byte VideoFormat { get; set; }
    }
}
