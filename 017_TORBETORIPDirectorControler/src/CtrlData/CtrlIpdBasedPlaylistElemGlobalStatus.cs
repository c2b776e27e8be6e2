/*
 * Playback state of a playlist element. Missing is zero and is therefore the default.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public enum CtrlIpdBasedPlaylistElemGlobalStatus
    {
        Missing,
        Playing,
        Cued,
        Paused,
        Stopped,
        Online
    }
}
