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
        // the spellings of the panels and remotes
        None = NONE, DIFF_NONE = NONE,
        PlayerFile = CLIP_EDIT, DIFF_EDIT = CLIP_EDIT,
        PlayerPlaylist = PLST_EDIT,
        ENUM_ON_AIR_PLAYLIST = PLST_DIFF,
        // the remotes' player kinds: a player of the on-air server in clip mode (edited, or flipped on air)
        ENUM_ON_AIR_PLAYER = CLIP_EDIT, ENUM_ON_AIR_PLAYOUT = CLIP_DIFF, DIFFUSION = CLIP_DIFF, diffDirect = CLIP_DIFF,
        // modes of other devices (recorders, protocol-driven players) that a player never reports
        RecorderPlaylist = 20, RecorderPlaylistA, RecorderPlaylistB, ENUM_VDCP_PLAYLIST, ENUM_PROTOCOL_SONY,
        ENUM_PROTOCOL_P2_PLAYER, ENUM_NEARLINE_PLAYER, Linked, SoloBusy, GangBusy,
        Unknown = NONE,
        // play states the remotes test against the mode, never reported as a mode
        eDiffPlayIsPlaying = 40, eDiffPlayIsStopped, eDiffPlayIsBlackVideo, eDiffPlayIsPaused,
        ciPauseOnMarkStart, ciRewindOnPause, ciSlowOnPause, eSaisieDiffuseurPlayer, eSaisieEnregPlayer,
        Ingest, MASTER, STANDBY, L_RES_NOT_READY,
        // the spellings of the playlist controller
        ePlay = eDiffPlayIsPlaying, STOP = eDiffPlayIsStopped, PAUSE = eDiffPlayIsPaused, VIDEO = 60, eLoop,
    }
}
