/*
 * Two modes, Clip and Playlist. ClipEditorMode is an alias with Clip's value.
 */
namespace IpdClientDB
{
    public enum enumMiniDBMode
    {
        Clip,
        Playlist,
        ClipEditorMode = Clip
    }
}
