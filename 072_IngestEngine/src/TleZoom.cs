/*
 * Keeps the zoom state of a timeline: a table of ten zoom levels, each with three time spans, plus
 * the current level, a format byte and the zoom-in point, which is the time at screen x = 0. The
 * instance property hands out one shared object, creating it on first use. SetController attaches
 * a Controller that is told when the visible limits or the level change, and Dispose detaches it.
 * The conversion methods map TimeCode units to pixels and back, using the current level's
 * ZoomInterval and the timeline width from TleGraphics. Exceptions are logged and turned into
 * sentinel results (-1, Int64.MaxValue or UInt64.MaxValue) instead of being thrown.
 */
using System;
using System.Windows.Forms;
using IpdDataObject;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    internal class TleZoom
    {
        // singleton instance
        private static object s_lockObj = new object();
        private static TleZoom s_Instance = null;
        /// <summary>
        /// The getter creates the object under the lock when none exists. The setter can replace
        /// it, and after setting null the next get builds a fresh object with the default level and
        /// no controller.
        /// </summary>
        public static TleZoom instance
        {
            set
            {
                lock (s_lockObj) { s_Instance = value; }
            }
            get
            {
                lock (s_lockObj)
                {
                    // Assign instance if it doesn't exist.
                    if (s_Instance == null)
                        s_Instance = new TleZoom();
                    return s_Instance;
                }
            }
        }

        /// <summary>
        /// Log category passed to CLog with every exception caught in this class.
        /// </summary>
        private int m_LogType = 17;

        /// <summary>
        /// Holds three time spans for one zoom level. Only ZoomInterval feeds the conversions
        /// below, as the time shown across the full timeline width; the other two spans are only
        /// returned by their getters.
        /// </summary>
        internal class TleZoomLevel
        {
            private TimeCode m_ZoomInterval;
            private TimeCode m_GradInterval;
            private TimeCode m_StepInterval;

            internal TimeCode ZoomInterval { get { return m_ZoomInterval; } set { m_ZoomInterval = value; } }
            internal TimeCode GradInterval { get { return m_GradInterval; } set { m_GradInterval = value; } }
            internal TimeCode StepInterval { get { return m_StepInterval; } set { m_StepInterval = value; } }

            internal TleZoomLevel(TimeCode _zoomInterval, TimeCode _gradInterval, TimeCode _stepInterval)
            {
                m_ZoomInterval = _zoomInterval;
                m_GradInterval = _gradInterval;
                m_StepInterval = _stepInterval;
            }
        }

        /// <summary>
        /// Indexed by (int)m_ZoomLevel. Every reader checks that index against Length first, so an
        /// enum value outside the table gives a sentinel rather than an exception.
        /// </summary>
        private TleZoomLevel[] m_ZoomLevels;

        private ZoomLevel m_ZoomLevel = ZoomLevel.ZOOM_2min30;
        private byte m_Format;

        /// <summary>
        /// Absolute time in TimeCode units shown at the left edge; the screen conversions measure
        /// their offsets from it.
        /// </summary>
        private ulong m_ZoomInPoint = 0;

        /// <summary>
        /// Null until SetController and again after Dispose; events are skipped while it is null.
        /// </summary>
        private Controller m_Controller = null;

        /// <summary>
        /// The value is stored before the event, so handlers that read ZoomInPoint or GetZoomPoints
        /// already see the new start. The limits sent are in and in + current span.
        /// </summary>
        internal ulong ZoomInPoint
        {
            set
            {
                m_ZoomInPoint = value;

                try
                {
                    // raise limits changed event
                    if (m_Controller != null)
                        m_Controller.RaiseLimitsChanged(m_ZoomInPoint, m_ZoomInPoint + GetCurrentZoomInterval());
                }
                catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
            }
            get { return (m_ZoomInPoint); }
        }

        internal int ZoomCount { get { return m_ZoomLevels.Length; } }

        private TleZoom()
        {
            try
            {
                // init zoom levels
                m_ZoomLevels = new TleZoomLevel[10];

                // 0 : 15min, 2min 30, 10sec
                TimeCode _zil0 = new TimeCode(); _zil0.SetDateTime(0, 15, 0, 0, false);
                // Levels 0 to 7 keep the span equal to six graduations (15 min / 2 min 30 s = 6, 2
                // days / 8 h = 6); levels 8 and 9 do not (7 days / 1 day = 7).
                TimeCode _zol0 = new TimeCode(); _zol0.SetDateTime(0, 2, 30, 0, false);
                TimeCode _sl0 = new TimeCode(); _sl0.SetDateTime(0, 0, 10, 0, false);
                m_ZoomLevels[0] = new TleZoomLevel(_zil0, _zol0, _sl0);

                // 1 : 30min, 5 min et 20 sec
                TimeCode _zil1 = new TimeCode(); _zil1.SetDateTime(0, 30, 0, 0, false);
                TimeCode _zol1 = new TimeCode(); _zol1.SetDateTime(0, 5, 0, 0, false);
                TimeCode _sl1 = new TimeCode(); _sl1.SetDateTime(0, 0, 20, 0, false);
                m_ZoomLevels[1] = new TleZoomLevel(_zil1, _zol1, _sl1);

                // 2 : 60min, 10 min et 40 sec
                TimeCode _zil2 = new TimeCode(); _zil2.SetDateTime(1, 0, 0, 0, false);
                TimeCode _zol2 = new TimeCode(); _zol2.SetDateTime(0, 10, 0, 0, false);
                TimeCode _sl2 = new TimeCode(); _sl2.SetDateTime(0, 0, 40, 0, false);
                m_ZoomLevels[2] = new TleZoomLevel(_zil2, _zol2, _sl2);

                // 3 : 2h, 20min, 1par20 
                TimeCode _zil3 = new TimeCode(); _zil3.SetDateTime(2, 0, 0, 0, false);
                TimeCode _zol3 = new TimeCode(); _zol3.SetDateTime(0, 20, 0, 0, false);
                TimeCode _sl3 = new TimeCode(); _sl3.SetDateTime(0, 1, 20, 0, false);
                m_ZoomLevels[3] = new TleZoomLevel(_zil3, _zol3, _sl3);

                // 4 : 6h,  1h,  4min
                TimeCode _zil4 = new TimeCode(); _zil4.SetDateTime(6, 0, 0, 0, false);
                TimeCode _zol4 = new TimeCode(); _zol4.SetDateTime(1, 0, 0, 0, false);
                TimeCode _sl4 = new TimeCode(); _sl4.SetDateTime(0, 4, 0, 0, false);
                m_ZoomLevels[4] = new TleZoomLevel(_zil4, _zol4, _sl4);

                // 5 : 12h,  2h, 10min
                TimeCode _zil5 = new TimeCode(); _zil5.SetDateTime(12, 0, 0, 0, false);
                TimeCode _zol5 = new TimeCode(); _zol5.SetDateTime(2, 0, 0, 0, false);
                TimeCode _sl5 = new TimeCode(); _sl5.SetDateTime(0, 10, 0, 0, false);
                m_ZoomLevels[5] = new TleZoomLevel(_zil5, _zol5, _sl5);

                // 6 : 24h,  4h, 20min
                TimeCode _zil6 = new TimeCode(); _zil6.AddDay(1);
                TimeCode _zol6 = new TimeCode(); _zol6.SetDateTime(4, 0, 0, 0, false);
                TimeCode _sl6 = new TimeCode(); _sl6.SetDateTime(0, 20, 0, 0, false);
                m_ZoomLevels[6] = new TleZoomLevel(_zil6, _zol6, _sl6);

                // 7 : 2j,  8h, 40min
                TimeCode _zil7 = new TimeCode(); _zil7.AddDay(2);
                TimeCode _zol7 = new TimeCode(); _zol7.SetDateTime(8, 0, 0, 0, false);
                TimeCode _sl7 = new TimeCode(); _sl7.SetDateTime(0, 40, 0, 0, false);
                m_ZoomLevels[7] = new TleZoomLevel(_zil7, _zol7, _sl7);

                // 8 : 1 semaine,  1j, 1h
                TimeCode _zil8 = new TimeCode(); _zil8.AddDay(7);
                TimeCode _zol8 = new TimeCode(); _zol8.AddDay(1);
                TimeCode _sl8 = new TimeCode(); _sl8.SetDateTime(1, 0, 0, 0, false);
                m_ZoomLevels[8] = new TleZoomLevel(_zil8, _zol8, _sl8);

                // 9 : 30j,  1 semaine, 8h
                TimeCode _zil9 = new TimeCode(); _zil9.AddDay(30);
                TimeCode _zol9 = new TimeCode(); _zol9.AddDay(7);
                TimeCode _sl9 = new TimeCode(); _sl9.SetDateTime(8, 0, 0, 0, false);
                m_ZoomLevels[9] = new TleZoomLevel(_zil9, _zol9, _sl9);
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
        }

        /// <summary>
        /// Lets the events raised by ZoomInPoint and SetZoomLevel reach this controller.
        /// </summary>
        internal void SetController(Controller _c)
        {
            try
            {
                m_Controller = _c;
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
        }

        /// <summary>
        /// Only drops the controller. The shared instance and its zoom state stay in place, so
        /// later calls still work but raise no events.
        /// </summary>
        public void Dispose()
        {
            try
            {
                m_Controller = null;
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
        }

        internal void GetZoomPoints(out ulong _in, out ulong _out)
        {
            // Both outputs are preset to UInt64.MaxValue, so an out-of-range level or a caught
            // exception leaves that sentinel in each.
            _in = UInt64.MaxValue;
            _out = UInt64.MaxValue;
            try
            {
                if(!((int)m_ZoomLevel >= m_ZoomLevels.Length || (int)m_ZoomLevel < 0))
                {
                    _in = m_ZoomInPoint;
                    _out = m_ZoomInPoint + GetCurrentZoomInterval();
                }
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
        }

        /// <summary>
        /// Returns the current level's span in TimeCode units, or UInt64.MaxValue when the level is
        /// outside the table.
        /// </summary>
        internal UInt64 GetCurrentZoomInterval()
        {
            try
            {
                if (!((int)m_ZoomLevel >= m_ZoomLevels.Length || (int)m_ZoomLevel < 0))
                {
                    return m_ZoomLevels[(int)m_ZoomLevel].ZoomInterval.Units;
                }
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }

            return UInt64.MaxValue;
        }

        internal UInt64 GetCurrentGradInterval()
        {
            try
            {
                if (!((int)m_ZoomLevel >= m_ZoomLevels.Length || (int)m_ZoomLevel < 0))
                {
                    return m_ZoomLevels[(int)m_ZoomLevel].GradInterval.Units;
                }
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }

            return UInt64.MaxValue;
        }

        internal UInt64 GetCurrentStepInterval()
        {
            try
            {
                if (!((int)m_ZoomLevel >= m_ZoomLevels.Length || (int)m_ZoomLevel < 0))
                {
                    return m_ZoomLevels[(int)m_ZoomLevel].StepInterval.Units;
                }
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }

            return UInt64.MaxValue;
        }

        /// <summary>
        /// Setting Format here changes the value silently; only SetZoomLevel raises events for it.
        /// </summary>
        internal byte Format { get { return m_Format; } set { m_Format = value; } }
        /// <summary>
        /// Read-only, so a level change goes through SetZoomLevel and its notifications.
        /// </summary>
        internal ZoomLevel ZoomLevel { get { return m_ZoomLevel; } }

        internal void SetZoomLevel(ZoomLevel _level, byte _format)
        {
            try
            {
                // A change in the format alone also raises both events, passing the unchanged
                // level.
                if (m_ZoomLevel != _level || m_Format != _format)
                {
                    // The level is stored before the events, so the limits use the new span. For
                    // example, moving to level 1 with the in point at 0 sends 0 to the units of 30
                    // min.
                    m_ZoomLevel = _level;
                    m_Format = _format;

                    if (m_Controller != null)
                    {
                        // raise limits changed event
                        m_Controller.RaiseLimitsChanged(m_ZoomInPoint, m_ZoomInPoint + GetCurrentZoomInterval());

                        // raise zoom changed event
                        m_Controller.RaiseZoomChanged(_level);
                    }
                }
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
        }

        /// <summary>
        /// Converts the TimeCode to raw units and delegates to the UInt64 overload.
        /// </summary>
        internal int WorldXToScreenX(TimeCode _timecode)
        {
            try
            {
                UInt64 _timecodeU = _timecode.Units;
                return WorldXToScreenX(_timecodeU);
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
            return -1;
        }

        /// <summary>
        /// Gives the signed pixel position of an absolute time relative to the in point. For a span
        /// of 9000 units and a width of 1000 px, a time 4500 units after the in point maps to 500.
        /// A time 900 units before it maps to -100.
        /// </summary>
        internal int WorldXToScreenX(UInt64 _timecode)
        {
            try
            {
                if (_timecode < m_ZoomInPoint)
                {
                    // The distance is divided by the span in float, scaled by the width, then
                    // truncated by the cast. Results too large for Int32 fall through to -1.
                    ulong _temp = (UInt64)((float)(m_ZoomInPoint - _timecode) / GetCurrentZoomInterval() * (UInt64)TleGraphics.instance.TLWidth);
                    if (_temp <= (ulong)System.Int32.MaxValue)
                        return -System.Convert.ToInt32(_temp);
                }
                else
                {
                    ulong _temp = (UInt64)((float)(_timecode - m_ZoomInPoint) / GetCurrentZoomInterval() * (UInt64)TleGraphics.instance.TLWidth);
                    if (_temp < Int32.MaxValue)
                        return System.Convert.ToInt32(_temp);
                }
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }

            return -1;
        }

        internal Int32 WorldXToPixels(TimeCode _timecode)
        {
            try
            {
                UInt64 _timecodeU = _timecode.Units;
                return WorldXToPixels(_timecodeU);
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
            return -1;
        }
        /// <summary>
        /// Measures a duration in pixels with no in-point offset. Convert.ToInt32 rounds the float
        /// to the nearest integer and throws OverflowException when it is out of range; that
        /// exception is caught and -1 is returned.
        /// </summary>
        internal Int32 WorldXToPixels(UInt64 _timecode)
        {
            try
            {
                return System.Convert.ToInt32((float)_timecode / GetCurrentZoomInterval() * TleGraphics.instance.TLWidth);
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
            return -1;
        }

        /// <summary>
        /// Inverse of WorldXToPixels: a pixel width becomes a signed duration in units, e.g. 100 px
        /// at width 1000 and span 9000 gives 900. Returns Int64.MaxValue on failure.
        /// </summary>
        internal Int64 PixelsToWorldX(Int32 _x)
        {
            try
            {
                return Convert.ToInt64((float)_x / TleGraphics.instance.TLWidth * GetCurrentZoomInterval());
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
            return Int64.MaxValue;
        }

        internal UInt64 ScreenXToWorldX(Int32 _x)
        {
            try
            {
                // Everything here is unchecked, so a negative offset wraps to a huge UInt64 and
                // adding the in point wraps back. x = -100 with the figures above gives the in
                // point minus 900, provided the in point is at least 900.
                return unchecked((UInt64)(Int64)((float)_x / TleGraphics.instance.TLWidth * GetCurrentZoomInterval()) + m_ZoomInPoint);
            }
            catch (Exception _e) { CLog.Log.AddException(m_LogType, _e); }
            return UInt64.MaxValue;
        }
    }
}
