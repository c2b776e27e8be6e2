/*
 * Groups settings for a replace edit: video and audio delays, in and out offsets, preroll,
 * postroll and guardband TimeCodes, in and out GPI settings, mute groups, an audio mark and stored
 * byte matrices. BuildResultMatrix returns a byte array from a mono count and an offset.
 */
using NeoCSharp = System;
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData {
    internal interface ILogicTleReplaceSettings : NeoCSharp.ICloneable {
        int AudioDelay { get; set; }
        byte[] BuildResultMatrix(int _monos, int _offset);
        ILogicTleReplaceGPI GpiIn { get; set; }
        ILogicTleReplaceGPI GpiOut { get; set; }
        TimeCode Guardband { get; set; }
        bool IsMuteFollowTrackSelection { get; set; }
        byte[][] Matrices { get; set; }
        bool[] MuteGroups { get; set; }
        int OffsetIn { get; set; }
        int OffsetOut { get; set; }
        TimeCode PostRoll { get; set; }
        TimeCode Preroll { get; set; }
        int VideoDelay { get; set; }
        uint MarkInAudio { get; set; }
    }
}
