/*
 * Playlist kind; the values are implicit, so NONE is 0 and the default.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
    internal enum CtrlPlaylistType
    {
        NONE,
        ONLINE,
        OFFLINE,    
    }
}
