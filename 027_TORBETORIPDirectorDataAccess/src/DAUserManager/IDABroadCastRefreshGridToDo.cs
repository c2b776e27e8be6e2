/*
 * Holds a settable asset ID and a flag saying whether its clip was updated.
 */
namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    interface IDABroadCastRefreshGridToDo
    {
        int AssetId { get; set; }
        bool IsClipUpdated { get; set; }
    }
}
