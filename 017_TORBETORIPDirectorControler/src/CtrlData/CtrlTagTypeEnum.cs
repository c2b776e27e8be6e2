/*
 * Tag kinds for playlist elements, each with an explicit value. PLAYLIST_NONE is -1, so the zero
 * value is PLAYLIST_GPI, not none.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public enum CtrlTagTypeEnum
    {
        PLAYLIST_NONE = -1,
        PLAYLIST_GPI = 0,
        PLAYLIST_HIDEON = 1,
        PLAYLIST_HIDEOFF = 2,
        PLAYLIST_MUTEON = 3,
        PLAYLIST_MUTEOFF = 4,
        PLAYLIST_SWAPAUDIOTRACKS = 5
    }
}
