/*
 * Exposes a read-only element ID and an IDABin for a bin-update broadcast.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    interface IDABroadCastBinUpdatedLogicToDo
    {
        int ElementID { get; }
        IDABin Bin { get; }
    }
}
