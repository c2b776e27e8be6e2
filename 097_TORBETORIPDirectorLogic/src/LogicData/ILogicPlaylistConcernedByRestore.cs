/*
 * Pairs a playlist and a clip, each identified by a name and an LsmID string.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPlaylistConcernedByRestore
    {
        string PlaylistName { get; set; }
        string LsmIDPlaylist { get; set; }
        string ClipName { get; set; }
        string LsmIDClip { get; set; }
    }
}
