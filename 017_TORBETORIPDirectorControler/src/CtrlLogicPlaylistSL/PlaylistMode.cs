/*
 * Two playlist modes, Normal and AbRoll; Normal is 0 and so is the default.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL
{
    public enum PlaylistMode { Normal, AbRoll };
}
