namespace IngestEngine
{
    internal enum TleReturnCode
    {
        Success = 0,
        Failed,
        BadIndex,
        NotInitialized,
        InvalidSize
    }

    /// <summary>
    /// Count marks how many values there are, so it can size arrays; it is not an icon.
    /// </summary>
    public enum BlockIconType
    {
        Recurrence = 0,
        Purge,
        Count
    }

    public enum TimeLineDisplayType
    {
        OneDay,

        TwoOrMoreDays,

        Week,

        Month
    }

    /// <summary>
    /// Each button has enable, disable and checked states kept side by side; Count holds the total
    /// number.
    /// </summary>
    public enum RecControlType
    {
        StartEnable = 0,
        StartDisable,
        StartChecked,

        StopEnable,
        StopDisable,
        StopChecked,

        Count,

        // Other spellings used by the bitmaps and the ingest screen.
        Start = StartEnable, Stop = StopEnable,
        RecordOffState = StartEnable, RecordWaitState = StartDisable, RecordOnState = StartChecked,
        RecordOffStateMini = StopEnable, RecordWaitStateMini = StopDisable, RecordOnStateMini = StopChecked
    }

    public enum StatusIconType
    {
        Recording = 0,
        NotRecording,
        OffLine,
        Warning
    }

    enum TleAction
    {
        None = 0,
        BeforeDragDrop,
        DragDrop,
        PrepareResizeLeft,
        BeforeResizeLeft,
        ResizeLeft,
        PrepareResizeRight,
        BeforeResizeRight,
        ResizeRight,
        BeforeNewSchedule,
        NewSchedule,
        DoDragDop
    }

    /// <summary>
    /// Zoom level
    /// </summary>
    public enum ZoomLevel
    {
        /// <summary>
        /// The values go from smallest to largest span, so their order is significant; ZOOM_COUNT
        /// is the number of levels, not a real level.
        /// </summary>
        ZOOM_2min30 = 0,
        ZOOM_5min,
        ZOOM_10min,
        ZOOM_20min,
        ZOOM_1h,
        ZOOM_2h,
        ZOOM_4h,
        ZOOM_8h,
        ZOOM_1d,
        ZOOM_7d,
        ZOOM_COUNT,
        // The zoom menu of the ingest screen: each names the nearest level not longer than its span.
        ZOOM_5sec = ZOOM_2min30, Zoom15Min = ZOOM_10min, Zoom30Min = ZOOM_20min, Zoom1H = ZOOM_1h, Zoom2H = ZOOM_2h,
        Zoom6H = ZOOM_4h, Zoom12H = ZOOM_8h, Zoom24H = ZOOM_1d, Zoom2Days = ZOOM_1d, Zoom1Week = ZOOM_7d, Zoom1Month = ZOOM_7d
    }

    /// <summary>
    /// The fonts of the top-left button area and of the now-line time, among the graphics fonts.
    /// </summary>
    internal enum FontType
    {
        TopLeftButton = (int)TleGraphics.TleFonts.MainFontBold,
        NowLine = (int)TleGraphics.TleFonts.TimelineFont
    }

    /// <summary>
    /// The state of a track's start or stop recording control (TleTrackBlink.state): the model
    /// sets 0 when the control is off and 1 when it can be used.
    /// </summary>
    internal static class RecControlState
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// The same state as the mouse handlers see it: a press fires a control only in the state
    /// that the model gives a usable one.
    /// </summary>
    internal static class ControlButtonState
    {
        public const int BUTTON_NORMAL = RecControlState.Enable;
        public const int BUTTON_CLICKED = RecControlState.Enable;
    }

    /// <summary>The video format of a new ingest timeline before a source gives its own.</summary>
    internal static class CTimeCodePresetValue
    {
        public const byte DEFAULT_VAL_VIDEO_FORMAT = (byte)RenlaNix.CIPRemoteConstants.LSM_Video.LSM_PAL;
    }
}
