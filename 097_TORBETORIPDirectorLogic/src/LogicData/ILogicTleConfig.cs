/*
 * Holds settings for the timeline view and its editing: plain colors for action blocks,
 * selections, the insert line and GPI marks; ILogicTleUserColor pairs for video and audio split by
 * fast, slow and uncommitted; int sizes for grips, dots, scroll zones and offsets; jump and
 * minimum clip lengths; audio ranges; play steps; a protect zone; and default trim and insert
 * modes. Because it is ICloneable, a copy can be edited and then either kept or dropped.
 */
using NeoCSharp = System;
using System;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicTimeline;


using System.Drawing;

using System;

using NeoCSharp = System;

    internal interface ILogicTleConfig : NeoCSharp.ICloneable {
        bool DEBUG_INFOS { get; set; }
        int ActionBlockAlpha { get; set; }
        Color ActionBlockAltColor { get; set; }
        Color ActionBlockColor { get; set; }
        Color ActionBlockErrorColor { get; set; }
        /// <summary>
        /// Each audio range is stored as a Point, so its X and Y fields carry the two bounds.
        /// </summary>
        Point AudioDefaultRange { get; set; }
        Point AudioMaxRange { get; set; }
        Point AudioMinRange { get; set; }
        Color BackColor { get; set; }
        Color ClipGPIColor { get; set; }
        ILogicTleUserColor ColorAudio { get; set; }
        Color ColorAudioFX { get; set; }
        ILogicTleUserColor ColorAudioUncommited { get; set; }
        ILogicTleUserColor ColorFastAudio { get; set; }
        ILogicTleUserColor ColorFastVideo { get; set; }
        ILogicTleUserColor ColorRed { get; set; }
        ILogicTleUserColor ColorSlowAudio { get; set; }
        ILogicTleUserColor ColorSlowVideo { get; set; }
        ILogicTleUserColor ColorVideo { get; set; }
        Color ColorVideoFX { get; set; }
        ILogicTleUserColor ColorVideoUncommited { get; set; }
        LogicTleTransitionMode DefaultTrimMode { get; set; }
        int DotHalfSize { get; set; }
        int DragDropScrollZone { get; set; }
        int HoverDelay { get; set; }
        Color InsertLineColor { get; set; }
        int InsertLineWidth { get; set; }
        LogicModes InsertMode { get; set; }
        Color LightSelectionColor { get; set; }
        int LongJumpFrames { get; set; }
        int MagnetGrip { get; set; }
        int MinClipLengthFrames { get; set; }
        /// <summary>
        /// PlaySteps is a raw int array of step values.
        /// </summary>
        int[] PlaySteps { get; set; }
        TimeCode ProtectZone { get; set; }
        int ResizeGrip { get; set; }
        bool RollMode { get; set; }
        Color SelectionColor { get; set; }
        int SelectionWidth { get; set; }
        int SetNowLineOffset { get; set; }
        Color TransGPIColor { get; set; }
    }
}
