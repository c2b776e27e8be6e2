/*
 * Kind of search in progress: None is zero and SearchLog is five.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DASearchContext : int
    {
        None = 0,
        SearchAsset,
        SearchPlaylist,
        SearchTimeline,
        SearchEdit,
        SearchLog
    }
}
