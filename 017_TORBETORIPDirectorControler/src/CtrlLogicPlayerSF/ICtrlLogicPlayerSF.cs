/*
 * Defines enumerations for player state, simple player state, lock type, difference mode and
 * player element type, most with explicit numeric values.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF
{
    public enum CtrlStateVar  {DISABLED=0, ENABLED=1, RUNNING=2, SPECIAL=3};

    /// <summary>
    /// Values do not follow declaration order (ERROR is 20, CUEING is 3) and skip 2, 5, 7, 8, 9,
    /// 11, 15 and 18, so casting such an int, for example (CtrlStatePlayer)2, gives a value with no
    /// named member.
    /// </summary>
    public enum CtrlStatePlayer { PLAY_NOK=0, PLAY_IDLE=1, ERROR=20, CUEING=3, READY=4, CUEING_PLST=16, READY_PLST=17,
                                  PLAYING_CLIP=6, PLAYING_LIVE=10, PLAYING_PLST=19, ROLL=21, INIT_PLAY=12, DESINIT_PLAY=14, WAIT_INIT_PLAY=13,
                                  // Members the conversion statics and data classes of 016 name (another version of this enum).
                                  PLEOPEN = 22,
                                  PLELIVE = 23,
                                  PLEEXTERNALINPUT = 24,
                                  PLEEDITION = 25,
                                  PLESTANDBY = 26,
                                  PLETIMELINEUPADTE = 27,
                                  PLESTOP = 28,
                                  PLEFF = 29,
                                  PLEREW = 30,
                                  PLEPLAYREV = 31,
                                  PLEPLAYFWD = 32,
                                  PLERECORD = 33,
                                  PLEJOG = 34,
                                  PLESHUTTLE = 35, };

    public enum CtrlSimpleStatePlayer { IDLE=0, LIVE=1, PLAY=2, PLAY_REVERSE=3, PLAY100=4, PLAY_REVERSE100=5, PAUSE_FIELD=6, PAUSE_FRAME=7, FAST_FORWARD=8, FAST_REWIND=9 };

    /// <summary>
    /// None through AbRollLock take 0 to 7 implicitly, and NONE is set to None, so both names share
    /// 0, compare equal, and Enum.ToString on 0 may return either name.
    /// </summary>
    public enum CtrlLockType { None = 0, FullLock, PartialLock, SecondaryControllerLock, PlayListLock, TimelineLock, Idle, AbRollLock,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NONE = None,
        CLIPOFFLINE = 8,
        CLIPONLINEBYOTHER = 9,
        PLAYEROFFLINE = 10,
        PLAYERRECONFIG = 11,
        PLAYERONLINEBYOTHER = 12,
        PAIREDPLAYERSDIFF = 13,
        PLAYERUNAVAILABLE = 14, };

    /// <summary>
    /// CLIP_DIFF to TL_EDIT take 1 to 6 implicitly, so the explicit members continue from 7 with no
    /// gap or overlap.
    /// </summary>
    public enum CtrlDiffModePlayer { NONE = 0, CLIP_DIFF, CLIP_EDIT, PLST_DIFF, PLST_EDIT, TL_DIFF, TL_EDIT,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PIEMIXEDRESOLUTION = 7,
        TIMEBASEDIFFERENT = 8,
        UNKNOWN = 9,
        PIECONTRO = 10,
        PIECONTROMIXEDRESOLUTION = 11,
        PIEMIXEDMASTERFRAMERATE = 12, };

    /// <summary>
    /// Every Hi member is odd and every Lo member even, but Playlist=7 is odd and None=0 even, so
    /// parity alone does not tell the resolution.
    /// </summary>
    public enum CtrlPlayerElemType { None=0, GrowingClip_Hi=1, GrowingClip_Lo=2, Clip_Hi=3, Clip_Lo=4, File_Hi=5, File_Lo=6, Playlist=7, Train_Lo=8, Train_Hi=9};
}
