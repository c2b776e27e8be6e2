using RenlaNix;
using Log.CLog;

namespace PlayerControler
{
    /// <summary>
    /// Compare/edit mode of the player; each DIFF value is a pending compare, not yet active.
    /// </summary>
    public enum enumDiffModePlayer
    {
        NONE,
        CLIP_DIFF, //comparaison d'un clip  mais pas encore activé
        CLIP_EDIT, //edition d'un clip
        PLST_DIFF, //comparaison d'un fichier playlist mais pas encore activé
        PLST_EDIT, //edition d'un fichier playlist
        TL_DIFF, //comparaison d'un fichier timeline mais pas encore activé
        TL_EDIT, //edition d'un fichier timeline
    }
}
