/*
 * Holds the settings for a replace operation: audio and video delays, in and out GPIs, in and out
 * offsets, audio matrices, mute groups, guardband, pre-roll, post-roll and an audio mark-in.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleReplaceSettings
    {
        int AudioDelay { get; set; }
        ICtrlTleReplaceGPI GpiIn { get; set; }
        ICtrlTleReplaceGPI GpiOut { get; set; }
        int VideoDelay { get; set; }
        bool IsMuteFollowTrackSelection { get; set; }
        byte[][] Matrices { get; set; }
        bool[] MuteGroups { get; set; }
        TimeCodeGlobalInfo Guardband { get; set; }
        int OffsetIn { get; set; }
        int OffsetOut { get; set; }
        TimeCodeGlobalInfo PostRoll { get; set; }
        TimeCodeGlobalInfo Preroll { get; set; }
        uint MarkInAudio { get; set; }
    }
}
