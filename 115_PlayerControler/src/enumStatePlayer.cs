/*
 * Numbers the states of a player. The base states use fixed, non-contiguous values, and every
 * later name either aliases one of them or extends the range with values from 22, 30 and 60
 * upward.
 */
using Log.CLog;

namespace PlayerControler
{
    public enum enumStatePlayer
    {
        /// <summary>
        /// PLAY_NOK is 0, so an unset enumStatePlayer reads as this state.
        /// </summary>
        PLAY_NOK = 0,
        PLAY_IDLE = 1,
        CUEING = 3,
        READY = 4,
        PLAYING_CLIP = 6,

        PLAYING_LIVE = 10,

        INIT_PLAY = 12,
        WAIT_INIT_PLAY = 13,
        DESINIT_PLAY = 14,

        CUEING_PLST = 16,
        READY_PLST = 17,

        PLAYING_PLST = 19,
        ERROR = 20,
        ROLL = 21,
        // the spellings of the panels, remotes and logging
        state_None = PLAY_NOK, Unknown = PLAY_NOK, Closed = PLAY_NOK,
        eStateIdle = PLAY_IDLE, Stop = PLAY_IDLE, Stopped = PLAY_IDLE, state_Stopped = PLAY_IDLE, STATE_PLAYER_STOP = PLAY_IDLE, STOPPING_STATE = PLAY_IDLE,
        Pausing = CUEING,
        /// <summary>
        /// Pause and Paused alias READY (4), while Pausing aliases CUEING (3).
        /// </summary>
        Loaded = READY, LOADED_STATE = READY, STATE_PLAYER_READY = READY, Pause = READY, Paused = READY,
        Play = PLAYING_CLIP, Playing = PLAYING_CLIP, PLAYING_STATE = PLAYING_CLIP, STATE_PLAYER_PLAYING = PLAYING_CLIP, PS_ON_AIR = PLAYING_CLIP,
        Recording = PLAYING_LIVE, PS_CD_RECORDING = PLAYING_LIVE, state_EE = PLAYING_LIVE,
        Closing = DESINIT_PLAY, Playalist = PLAYING_PLST, statePlaylist = PLAYING_PLST,
        STATE_PLAYER_ERROR = ERROR, eStateRollingPostroll = ROLL,
        // states of other players (software player, VTR, logging) that the XT player never reports
        STATE_PLAYER_MENU = 30, STATE_PLAYER_PLAYING_FW, STATE_PLAYER_PREVIEW, state_Livepause, state_Search, state_Ingest,
        ClosingToPlay, Eject, Jog, Shuttle, Postrolling, PostrollingPause, Redirecting, stateClipList, stateShuffleSwap,
        Edit, NoCut, Trimming, Paused_Scrubbing, Playback, Busy,
        /// <summary>
        /// BACKUPREPLACE follows VARIABLE, an alias of Shuttle (39), so it takes 40, the same value
        /// as Postrolling.
        /// </summary>
        NoneState = PLAY_NOK, PLAY = PLAYING_CLIP, stPlayForward = PLAYING_CLIP, LIVE = PLAYING_LIVE, CPlayerTimeLineLoaded = READY, CPlayerTimeLinePaused = READY, stNavPositionAndPaused = READY, stNavFrameReverse = Jog, stNavSpeedN = Shuttle, VARIABLE = Shuttle, BACKUPREPLACE,
        // the spellings of the playlist controller (the XT remote-command states) and the states it tests that the XT player never reports
        IDC_IPREMOTECOM_STATEPLAYER_STOP = PLAY_IDLE, IDC_IPREMOTECOM_STATEPLAYER_LOAD = INIT_PLAY, IDC_IPREMOTECOM_STATEPLAYER_UNLINK = DESINIT_PLAY, IDC_IPREMOTECOM_STATEPLAYER_LINK = WAIT_INIT_PLAY,
        /// <summary>
        /// IDC_IPREMOTECOM_STATEPLAYER_BREAK is set to 22, one past ROLL.
        /// </summary>
        IDC_IPREMOTECOM_STATEPLAYER_CUE = CUEING, IDC_IPREMOTECOM_STATEPLAYER_KEY = READY, IDC_IPREMOTECOM_STATEPLAYER_PLAY = PLAYING_CLIP, IDC_IPREMOTECOM_STATEPLAYER_BREAK = 22,
        /// <summary>
        /// eStatePlayerPreview takes the value of STATE_PLAYER_PREVIEW, 32.
        /// </summary>
        StateStop = PLAY_IDLE, StatePlayerStop = PLAY_IDLE, eStatePlayerStoped = PLAY_IDLE, StatePlayerPause = READY, eStatePlayerPreview = STATE_PLAYER_PREVIEW,
        /// <summary>
        /// This run counts from 60, PLAYER_IN_TC, to 67, eStatePlayerEffectMode.
        /// </summary>
        PLAYER_IN_TC = 60, PLAYER_IN_TC_NOT_IN_PLAYLIST, PLAYER_IN_TC_NOT_POSSIBLE, EXTERNAL_PLAY, eStatePlayerEditingInChain, eStatePlayerEditingOutChain, eStatePlayerSpeedRampMode, eStatePlayerEffectMode,




    }
}
