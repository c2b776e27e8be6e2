/*
 * Lifecycle states of a source-by-take record as byte values 0 to 4.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DADCSourceByTakeStatus : byte
    {
        TO_CREATE = 0,
        CREATED,
        ERROR_CREATING,
        ERROR_UPDATING,
        DONE
    }
}
