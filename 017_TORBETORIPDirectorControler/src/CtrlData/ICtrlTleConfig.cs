/*
 * Groups the settings the timeline control uses for display and editing: grip and zone sizes,
 * colours, insert and trim modes, audio level ranges, play step values and the now-line offset.
 * Every member has both a getter and a setter, so a single configuration object can be filled in
 * and then read wherever these settings are needed.
 */
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleConfig
    {

        #region General display
        bool DEBUG_INFOS { get; set; }

        int HoverDelay                { get; set; } 
        Color BackColor               { get; set; } 
        int LongJumpFrames            { get; set; } 
        int DotHalfSize               { get; set; }
        /// <summary>
        /// ProtectZone is a TimeCode, unlike the int grip and zone sizes around it, so it is
        /// measured in timeline time.
        /// </summary>
        TimeCode ProtectZone          { get; set; }
        int SelectionWidth            { get; set; } 
        Color SelectionColor          { get; set; } 
        Color LightSelectionColor     { get; set; } 
        int ResizeGrip                { get; set; } 
        int MagnetGrip                { get; set; } 
        Color ClipGPIColor            { get; set; } 
        Color TransGPIColor           { get; set; } 
        /// <summary>
        /// MinClipLengthFrames and LongJumpFrames are frame counts held as plain ints, not as
        /// TimeCode values.
        /// </summary>
        int MinClipLengthFrames       { get; set; } 
        int DragDropScrollZone        { get; set; } 

        CtrlModes InsertMode          { get; set; } 
        Color InsertLineColor         { get; set; } 
        int InsertLineWidth           { get; set; } 

        CtrlTleTransitionMode DefaultTrimMode { get; set; } 

        #endregion

        #region Audio levels

        /// <summary>
        /// Each audio range packs two ints into a Point.
        /// </summary>
        Point AudioMinRange       { get; set; } 
        Point AudioMaxRange       { get; set; } 
        Point AudioDefaultRange   { get; set; } 

        #endregion

        #region Colors

        /// <summary>
        /// Block colours use ICtrlTleUserColor, which carries both a back colour and a fore colour,
        /// while the FX and action-block colours are single Color values.
        /// </summary>
        ICtrlTleUserColor ColorSlowVideo      { get; set; }
        ICtrlTleUserColor ColorSlowAudio      { get; set; }
        ICtrlTleUserColor ColorFastVideo      { get; set; }
        ICtrlTleUserColor ColorFastAudio      { get; set; }
        ICtrlTleUserColor ColorVideo          { get; set; }
        ICtrlTleUserColor ColorAudio          { get; set; }					
        ICtrlTleUserColor ColorVideoUncommited{ get; set; }
        ICtrlTleUserColor ColorAudioUncommited{ get; set; }					
        Color ColorVideoFX            { get; set; }
        Color ColorAudioFX            { get; set; }
        ICtrlTleUserColor ColorRed            { get; set; }


        Color ActionBlockColor        { get; set; }
        Color ActionBlockErrorColor   { get; set; }
        Color ActionBlockAltColor     { get; set; } 
        /// <summary>
        /// ActionBlockAlpha is a separate int kept alongside the action block colours, not part of
        /// a Color value.
        /// </summary>
        int ActionBlockAlpha          { get; set; }

        #endregion

        #region List of arrays

        int[] PlaySteps               { get; set; }

        #endregion 

        #region Misc.

        int SetNowLineOffset          { get; set; }
        bool RollMode                 { get; set; }
        #endregion
    }
}
