/*
 * Two-value byte result code: zero means no error, one means error.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAERROR_CODE : byte
    {
        NO_ERROR = 0,
        ERROR = 1,
    }
}
