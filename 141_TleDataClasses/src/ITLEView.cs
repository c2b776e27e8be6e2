/*
 * Declares what a timeline view must offer. It takes redraw requests that return bool, and refresh
 * calls that push timecodes into the view: the now line, the marks, the duration and indexed other
 * values. It also covers scrolling, zoom, selection, shortcut-driven moves and trims, replace
 * mode, and tag lookup at a uint _irq position. TimeCode is the alias above, so every timecode
 * here is the infrastructure library type. Invoke and IsHandleCreated match the Windows Forms
 * Control members, so a Form can implement them without extra code.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using RenlaNix;
    using IpdDataObject;

    public interface ITLEView
    {
        //common methods
        //---------------------
        bool RedrawTimeLineAndTracks();
        bool RedrawTrack(int _track);
        bool RedrawEffects();
        bool RedrawTimeLine();
        bool Render();
        bool RedrawLeftPanel();
        bool RedrawRightPanel();
        bool RedrawFullTrack(int _track);
        /// <summary>
        /// This overload adds a TleFullTrackMode, choosing the swap/mute display or the audio-level
        /// display for the track.
        /// </summary>
        bool RedrawFullTrack(int _track, TleFullTrackMode _mode);
        void SuspendRedraws(bool _suspend);
        void AfterLoad();
        void Dispose();
        void AddLocator();
        void SetDebugTracks(TleTimeLine _tl);
        /// <summary>
        /// Besides the returned info for _irq inside _currentBlock, the tags before and after that
        /// position come back through the two out parameters.
        /// </summary>
        TleNewTagInfo GetNewTagInfoAtIRQ(TleBlock _currentBlock, uint _irq, out IpdDataObject.TimelineTag prevTag, out IpdDataObject.TimelineTag nextTag);
        bool StopLoopAroundTransition();
        void RefreshMode(string _mode);
        bool GetAudioAutoFXEnabled();
        bool GetVideoAutoFXEnabled();
        void TempDisableNLNotif();
        void RefreshTCDuration(TimeCode _value);
        void RefreshScrollBar();
        /// <summary>
        /// Unlike the bool redraws, this returns a TleReturnFlag; _type picks the left, centre or
        /// right anchor and _offsetInPixels shifts it.
        /// </summary>
        TleReturnFlag SetScrollBarAtTC(SetScrollBarAtNowLineType _type, int _offsetInPixels, TimeCode _tc, bool _forceIfOverflow);
        void RefreshControls();
        void SetTLLsmID(string _lsmID);
        void SetTLName(string _name);
        void SetTLVarID(string _varID);
        void ClearReplaceSettings();
        TleReplaceSettings ReplaceSettings { get; set; }
        void SetReplaceSettings();
        void PerformClearSelectedAndRefresh();
        void RefreshTCNowLine(TimeCode _value);
        /// <summary>
        /// _index picks which of several other timecode displays receives _value.
        /// </summary>
        void RefreshTCOther(TimeCode _value, int _index);
        void RefreshTCMarkIn(TimeCode _value);
        void RefreshTCMarkOut(TimeCode _value);

        int FullTrack { get; }
        bool EnableNowLineNotif { get; set; }

        TimeCode GetTCDurationTag();
        void ChangeLanguage();
        /// <summary>
        /// The range is bounded by _IRQIn and _IRQOut on one _track, and _increment is a float
        /// step.
        /// </summary>
        List<TleNewTagInfo> GetNewTagInfosBetweenMarks(List<TleTagSelection> _tagSelection, List<TleBlock> _blocks, float _increment, int _track, TimeCode _IRQIn, TimeCode _IRQOut);
        /// <summary>
        /// Both UpdateCopyClipPercentage and ReplaceClip find the clip either by a string id or by
        /// an in position plus a track number.
        /// </summary>
        void UpdateCopyClipPercentage(string _louthID, ushort _percentage);
        void UpdateCopyClipPercentage(uint _IrqIn, ushort _track);
        void ReplaceClip(string _louthIDSource, string _louthIDDestination, TimelineElem _newElemInfos);
        void ReplaceClip(uint _IrqIn, ushort _track, TimelineElem _newElemInfos);
        bool RollMode { get; set; }
        bool SetNowLineAtTC(TimeCode _tc);
        void SetStopReplaceTC(TimeCode _tc);
        void EndReplaceMode();
        void StartReplaceMode();
        TlePlaySteps PlaySteps { get; }
        bool LockMouse { get; set; }
        void performMatchFrame();
        void TryStartReplace();
        void Zoom(bool _in);
        TleZoom TleZoom { get; }
        void setFocusToTimelineName();
        void LockForm();
        void UnLockForm();
        void ToggleInsertMode();
        bool hasLsmIdFocus();

        void SelectAll();
        void SelectAllBetweenMarks();
        void SelectFromNowLine(bool _from);
        bool IsLoopingAroundTransition { get; }

        void setMouseDown(bool _mouseDown);
        bool LoopAroundTransition();
        void PerformMoveNLByShortcut(bool _next, int _frames);
        void PerformMoveByShortcut(int _frames);
        void PerformMoveGPIByShortcut(int _frames);
        void PerformTrimByShortcut(int _frames);
        void MarkClip();
        void ShowNumPadBox(string _text, NumPadMode _mode);
        bool renameSelectedElements();
        void setAudioDefaultRange(int _min, int _max);
        void SelectAverageTransition(int _track);
        bool GotoTransition(bool _next);
        void PerformSelectTransitionByShortcut(NearestTransitionType _type);
        /// <summary>
        /// The size is given as a width and an image ratio rather than a width and height; _border
        /// is a switch.
        /// </summary>
        Bitmap CreateThumb(Image _bmp, int _width, float _imageRatio, bool _border);
        void SetButton(bool _playOrPause, bool _enabledOrChecked, bool _value);
        void CheckButtonColors(CIPRemoteConstants.LsmChannelImgMode _imgMode);

        /// <summary>
        /// Control.Invoke throws when no window handle exists yet, so a caller on another thread
        /// should check IsHandleCreated first.
        /// </summary>
        object Invoke(System.Delegate method);
        object Invoke(System.Delegate method, params object[] args);
        bool IsHandleCreated { get; }

    }
}
