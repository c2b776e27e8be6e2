/*
 * Provides static helpers for a timeline editor and a zoom model that converts between timecode
 * and screen pixels. TleUtil reduces format bytes to a main format. It also works out which mono
 * audio channels a 1-based track occupies under each audio configuration, and builds swap byte
 * arrays from that through GetTrackMonos. TleZoom keeps a table of twelve zoom levels, the current
 * level index, the in point at the view's left edge and the control whose width sets the pixel
 * scale. Call InitZoom and SetZoomLevel before any conversion; until then the getters return null
 * and the conversions log the failure and return -1 or null. Most methods catch their own
 * exceptions and return a fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using IpdDataObject;

using TimeLineObjects;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// Static helpers. The only shared state is the log type passed to the exception log and the
    /// EmptyPoint sentinel.
    /// </summary>
    public class TleUtil
    {

        /// <summary>
        /// 
        ///This method is use to convert Array of T to List of type T 
        ///used in Copy-Paste for converting array of selected cues to list
        /// </summary>        
        /// <param name="_array">AN array objects of Type </param>
        /// <returns></returns>
        public static List<T> ToList<T>(T[] _array)
        {
            // A null array throws on Length; the exception is swallowed and null is returned. An
            // empty array yields an empty list.
            try
            {
                List<T> ls = new List<T>();
                for (int i = 0; i < (int)_array.Length; i++)
                {
                    //insert each item of the current array into the list
                    ls.Add(_array[i]);
                }
                //return the inserted values
                return ls;
            }
            catch { };
            //Default return value
            return null;
        }


        /// <summary>
        /// This method is use to compare the two array
        /// used in Copy-Paste for comparing 2 arrays
        /// </summary>        
        /// <param name="arr1">first byte array</param>
        /// <param name="arr2">second byte array</param>
        /// <returns></returns>
        public static bool CompareArrays(byte[] arr1, byte[] arr2)
        {
            // A null argument throws inside the try, so the method returns false rather than
            // throwing. Two empty arrays compare equal.
            try
            {
                // Arrays of different lengths can never match, and checking the length first keeps
                // the loop from indexing past the end of arr2.
                if (arr1.Length != arr2.Length)
                {
                    return false;
                }
                for (int i = 0; i < arr1.Length; i++)
                {
                    if (arr1[i] != arr2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch { }
            return false;
        }


        /// <summary>
        /// Category number passed with every exception logged by this class.
        /// </summary>
        private static int m_LogType = 22;
        /// <summary>
        /// Sentinel for "no point". ScreenToWorld uses its Y (int.MinValue) as the "no track"
        /// result.
        /// </summary>
        public static Point EmptyPoint = new Point(int.MaxValue, int.MinValue);
        public const int MAXTRACK = 8;
        /// <summary>
        /// Plain Euclidean distance; for example (0,0) and (3,4) give 5. NaN is returned only after
        /// an exception has been logged.
        /// </summary>
        public static float GetDistanceBetweenPoints(Point p1, Point p2)
        {
            try
            {
                return (float)Math.Abs(Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2)));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return float.NaN;
        }


        //need some functions to reduce formats to a workable set of formats
        public static byte GetMainFormat(byte _format)
        {
            // Formats are collapsed to two values, 1 and 4, so that formats counted as equivalent
            // compare equal.
            try
            {
                // Higher bits are discarded first. For example, 0x0A becomes 2 and so maps to 4,
                // while 0x0B becomes 3 and falls through to 1.
                _format &= 0x7;    //use only low 3 bits for now
                switch (_format)
                {
                    case 1:
                        return 1;
                    case 2:
                    case 4:
                        return 4;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            // Every low-bit value other than 2 and 4 (0, 1, 3, 5, 6 and 7) ends up here and counts
            // as format 1.
            return 1;
        }

        /// <summary>
        /// Compares the reduced formats, so a 2 and a 4 match, and so do a 0 and a 1.
        /// </summary>
        public static bool CheckFormats(byte _formatA, byte _formatB)
        {
            try
            {
                return TleUtil.GetMainFormat(_formatA) == TleUtil.GetMainFormat(_formatB);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// _track is 1-based in most cases, because the offset is computed from _track - 1. _monos
        /// is the number of mono channels the track owns, _offset is its first channel slot, and
        /// _totalmonos is the channel count for the whole configuration. All three are zeroed
        /// first, so an unlisted configuration or an exception leaves zeros.
        /// </summary>
        public static void GetTrackMonos(int _track, out int _monos, out int _offset, out int _totalmonos,
            TimeLineConstants.AudioConfiguration _config)
        {
            _monos = 0;
            _offset = 0;
            _totalmonos = 0;
            try
            {
                //do to lack of distinction between video formats, will have to check the hardware format
                switch (_config)
                {
                    case TimeLineConstants.AudioConfiguration.Stereo4:
                        //tracks are 0-3?
                        _monos = 1;
                        // One channel per track, so track 3 gets offset 2.
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 4;
                        break;
                    case TimeLineConstants.AudioConfiguration.Stereo2_2:
                        _monos = 2;
                        // Two channels per track: track 2 gets offset 2 and owns slots 2 and 3 of
                        // the 4.
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 4;
                        break;
                    case TimeLineConstants.AudioConfiguration.Stereo2_2Repeat:
                        //repeating
                        _monos = 2;
                        // The modulo wraps the pairs around the 4 slots. Track 3 gives (2 * 2) % 4
                        // = 0, so it shares slots 0 and 1 with track 1.
                        _offset = ((_track - 1) * _monos) % 4;
                        _totalmonos = 4;
                        break;
                    case TimeLineConstants.AudioConfiguration.Mono4:
                        //tracks are 0-3
                        _monos = 4;
                        // One track takes all four channels regardless of _track.
                        _offset = 0;
                        _totalmonos = 4;
                        break;
                    case TimeLineConstants.AudioConfiguration.Stereo4_4:
                        _monos = 2;
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 8;
                        break;
                    case TimeLineConstants.AudioConfiguration.Mono4_4:
                        _monos = 4;
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 8;
                        break;
                    case TimeLineConstants.AudioConfiguration.Stereo4_4Repeat:
                        // Track 1 takes the first six of the 8 channels. Every other track number
                        // maps to the same last two slots, 6 and 7.
                        if (_track == 1)
                        {
                            _monos = 6;
                            _offset = 0;
                        }
                        else
                        {
                            _monos = 2;
                            _offset = 6;
                        }
                        _totalmonos = 8;
                        break;
                    case TimeLineConstants.AudioConfiguration.Mono8:
                        // One track takes all eight channels regardless of _track.
                        _monos = 8;
                        _offset = 0;
                        _totalmonos = 8;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        //get swap for the timeline track (undefined swap, swaps reset to default)
        public static byte[] GetSwapDefault(int _track, TleTimeLine _tl)
        {
            // The result holds 1-based channel numbers in the slots the track owns, and 0
            // everywhere else among the first 8. For example, Stereo2_2 track 2 (offset 2, two
            // monos) gives value[2] = 3 and value[3] = 4.
            try
            {
                int monos = 0, offset = 0, totalmonos = 0;
                TleUtil.GetTrackMonos(_track, out monos, out offset, out totalmonos, _tl.AudioConfiguration);
                // The size is TimelineTag.TAG_MAX_PARAM_SIZE, the size every swap array here uses.
                // The last three bytes lie outside the channel slots.
                byte[] value = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];    //used for swaps
                //init all to 0
                for (int i = 0; i < 8; i++)
                {
                    value[i] = 0;
                }
                for (int i = offset; i < offset + monos; i++)
                {
                    value[i] = (byte)(i + 1);
                }
                // The two bytes before the last are cleared. The final byte is not written here
                // and keeps the 0 of a new array.
                value[value.Length - 3] = 0;
                value[value.Length - 2] = 0;
                return value;
            }
            catch { };
            // Null means the swap could not be built, for example when the timeline is null.
            return null;
        }

        //swap for a single element
        public static byte[] GetSwapElement(int _monos, int _offset)
        {
            try
            {
                // Builds a run of consecutive 1-based channel numbers starting after _offset. For
                // example, _monos 2 and _offset 4 give {5, 6}. A negative _monos throws, and the
                // method returns null.
                byte[] value = new byte[_monos];
                for (int i = 0; i < _monos; i++)
                {
                    value[i] = (byte)(i + 1 + _offset);
                }
                return value;
            }
            catch { };
            return null;
        }

        /// <summary>
        /// Maps the channels of a source track, found _offset tracks before _track, into the slots
        /// of destination _track, muting the channels whose bit in _audios is clear. For example,
        /// with Stereo2_2, _track 2, _offset 1 and _audios 0xF, destination slots 2 and 3 receive
        /// the source's channels 1 and 2.
        /// </summary>
        public static byte[] GetSwapForInsert(int _offset, UInt16 _audios, int _track, TleTimeLine _tl)
        {
            try
            {
                //create template
                byte[] template = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];
                // The template numbers the first 8 slots 1 to 8. Later slots stay 0, so they are
                // silent whatever _audios says.
                for (int i = 0; i < 8; i++)
                {
                    template[i] = (byte)(i + 1);
                }
                //check if to mute some tracks
                byte[] temp = new byte[template.Length];
                for (int i = 0; i < template.Length; i++)
                {
                    // Bit i of _audios gates slot i. For example, _audios 0x5 (binary 0101) gives
                    // temp = {1, 0, 3, 0, 0, ...}.
                    UInt16 active = (UInt16)((_audios >> i) & 0x0001);
                    if (active == 0)
                    {
                        temp[i] = 0;
                    }
                    else
                    {
                        temp[i] = template[i];
                    }
                }
                //get monos and offset
                byte[] value = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];
                int monos = 0, mOffset = 0, tRack = 0;
                // tRack receives the total channel count and is not used. Only monos and mOffset
                // matter, as the destination slots.
                TleUtil.GetTrackMonos(_track, out monos, out mOffset, out tRack, _tl.AudioConfiguration);
                for (int i = 0; i < monos; i++)
                {
                    // The source track must be a valid index into the timeline's track list. If it
                    // is not, the destination slots are filled with 0, which mutes them.
                    if ((_track - _offset >= 0) && ((_track - _offset) < _tl.TrackList.Count))
                    {
                        int track = 0, offset = 0, total = 0;
                        // The source track's layout is looked up again on each pass; only its
                        // offset is used, to pick the source channel copied into each destination
                        // slot.
                        TleUtil.GetTrackMonos(_track - _offset, out track, out offset, out total, _tl.AudioConfiguration);
                        value[mOffset + i] = temp[offset + i];
                    }
                    else
                    {
                        value[mOffset + i] = 0;
                    }
                }
                // All three trailing bytes are cleared, unlike GetSwapDefault, which leaves the
                // last one alone.
                value[value.Length - 3] = 0;
                value[value.Length - 2] = 0;
                value[value.Length - 1] = 0;
                return value;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }
    }

    /// <summary>
    /// Converts between timeline time and screen position for one view. The pixel scale is the
    /// current level's zoom interval spread across m_DrawControl.Width, starting at m_ZoomInPoint.
    /// m_Graph supplies the track geometry used for vertical hit testing.
    /// </summary>
    public class TleZoom
    {
        private System.Windows.Forms.Control m_DrawControl;

        private TleGraphics m_Graph;
        /// <summary>
        /// One zoom preset: ZoomInterval is the time span the view shows, and GradInterval is the
        /// spacing of the graduation marks within it.
        /// </summary>
        public class TleZoomLevel
        {
            private TimeCode m_ZoomInterval;
            public TimeCode ZoomInterval
            {
                get { return m_ZoomInterval; }
                set { m_ZoomInterval = value; }
            }
            private TimeCode m_GradInterval;
            public TimeCode GradInterval
            {
                get { return m_GradInterval; }
                set { m_GradInterval = value; }
            }

            public TleZoomLevel(TimeCode _zoomInterval, TimeCode _gradInterval)
            {
                m_ZoomInterval = _zoomInterval;
                m_GradInterval = _gradInterval;
            }
        }

        /// <summary>
        /// Working table that ChangeZoom overwrites and CheckZoomLevels restores from
        /// m_OriginalZoomLevels. GetClosestZoom depends on its intervals rising with the index.
        /// </summary>
        private TleZoomLevel[] m_ZoomLevels;
        private TleZoomLevel[] m_OriginalZoomLevels;
        public int ZoomCount
        {
            get { return m_ZoomLevels.Length; }
        }
        private TimeCode m_ZoomInPoint;
        public TimeCode ZoomInPoint
        {
            get { return m_ZoomInPoint; }
            set { m_ZoomInPoint = value; }
        }

        /// <summary>
        /// Any value outside the table (including this -1) makes the getters return null, and the
        /// conversions that depend on them fail.
        /// </summary>
        int m_ZoomLevel = -1; //set to unknown zoom level
        int m_LogType = 22;
        public TleZoom(TleGraphics _graph)
        {
            m_Graph = _graph;
            m_ZoomInPoint = TimeCode.Empty;
        }

        /// <summary>
        /// Fills the twelve levels in ascending order of span, each with a graduation interval well
        /// below its span. Each level gets its own new TimeCode pair in the timeline's format, so
        /// no two levels share an instance. The in point is reset to a fresh TimeCode in that
        /// format.
        /// </summary>
        public void InitZoom(byte _TimeLineFormat)
        {
            m_ZoomLevels = new TleZoomLevel[12];
            m_OriginalZoomLevels = new TleZoomLevel[12];
            TimeCode lZoomInterval, lGradInterval;
            int inserts = 0;

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 0, 2, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 0, 0, 10);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 0, 5, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 0, 1, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 0, 10, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 0, 2, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 0, 30, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 0, 5, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 1, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 0, 10, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 2, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 0, 20, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 5, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 1, 0, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 10, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 2, 0, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(0, 30, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 5, 0, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(1, 0, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 10, 0, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(2, 0, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(0, 20, 0, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            lZoomInterval = new TimeCode(_TimeLineFormat);
            lZoomInterval.SetDateTime(5, 0, 0, 0);
            lGradInterval = new TimeCode(_TimeLineFormat);
            lGradInterval.SetDateTime(1, 0, 0, 0);
            m_ZoomLevels[inserts++] = new TleZoomLevel(lZoomInterval, lGradInterval);

            m_ZoomInPoint = new TimeCode(_TimeLineFormat);
        }

        /// <summary>
        /// Replaces each working level whose zoom interval differs from the saved original with a
        /// new level built from the original's values. If the original table has no entry at an
        /// index, the exception is logged and the loop stops there.
        /// </summary>
        public void CheckZoomLevels()
        {
            try
            {
                for (int i = 0; i < m_ZoomLevels.Length; i++)
                {
                    if (m_ZoomLevels[i].ZoomInterval != m_OriginalZoomLevels[i].ZoomInterval) //if the hardware frame rate has changed
                    {
                        m_ZoomLevels[i] = new TleZoomLevel(m_OriginalZoomLevels[i].ZoomInterval, m_OriginalZoomLevels[i].GradInterval);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);

            }
        }

        /// <summary>
        /// Replaces the level at _index with a new span and graduation. An index outside the table
        /// is logged and ignored.
        /// </summary>
        public void ChangeZoom(int _index, TimeCode _tempa, TimeCode _tempb)
        {
            try
            {
                m_ZoomLevels[_index] = new TleZoomLevel(_tempa, _tempb);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The level index is stored unchecked, and the control is kept for its Width. Every pixel
        /// conversion needs both, so this must be called before converting.
        /// </summary>
        public void SetZoomLevel(int _level, System.Windows.Forms.Control _drawControl)
        {
            try
            {
                m_ZoomLevel = _level;
                m_DrawControl = _drawControl;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Out point = in point + current span. Both outs stay null when no valid level is
        /// selected.
        /// </summary>
        public void GetZoomPoints(out TimeCode _in, out TimeCode _out)
        {
            _in = null;
            _out = null;

            try
            {
                if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
                {
                    _in = m_ZoomInPoint;
                    _out = TimeCode.AddTimeCode(_in, m_ZoomLevels[m_ZoomLevel].ZoomInterval);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The in point of the view for the scroll bar's current position: the view keeps its
        /// place while only the zoom bar moves.
        /// </summary>
        public TimeCode GetScrollBarCenterIRQ32Points()
        {
            // Returns the stored in point as it stands; no calculation is done.
            return m_ZoomInPoint;
        }

        public TimeCode GetCurrentZoomInterval()
        {
            try
            {
                if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
                {
                    return m_ZoomLevels[m_ZoomLevel].ZoomInterval;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public TimeCode GetCurrentGradInterval()
        {
            try
            {
                if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
                {
                    return m_ZoomLevels[m_ZoomLevel].GradInterval;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// Rounds the in point down to a whole multiple of the graduation interval by integer
        /// division. For example, in point 1234 units with graduation 100 gives 1200. A graduation
        /// of zero units throws, is logged and yields null.
        /// </summary>
        public TimeCode GetGradStart()
        {
            try
            {
                if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
                {
                    TimeCode gradInt = m_ZoomLevels[m_ZoomLevel].GradInterval;
                    TimeCode gradStart = new TimeCode(gradInt.VideoFormat);
                    gradStart.SetUnits(((m_ZoomInPoint.Units / gradInt.Units) * gradInt.Units));
                    return gradStart;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        //given a X (timecode) value, returns a X screen corrordinate
        private Int32 WorldXToScreenXUnits(Int64 _timecodeUnitsSign)
        {
            // x = (time - in point) / span * width. For example, in point 1000, span 500, width
            // 1000 and time 1250 give 500. Times before the in point give negative x.
            try
            {
                if (GetCurrentZoomInterval().Units != 0)  //avoid divide by zero
                {
                    return Convert.ToInt32((double)(_timecodeUnitsSign - (Int64)m_ZoomInPoint.Units) /
                        ((double)GetCurrentZoomInterval().Units) *
                        m_DrawControl.Width);

                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return -1;
        }

        public Int32 WorldXToScreenX(TimeCode _timecode)
        {
            try
            {
                if (_timecode != null)
                {
                    // A TimeCode's units are unsigned, so its Negative flag is applied here to get
                    // a signed position.
                    return WorldXToScreenXUnits((Int64)_timecode.Units * (_timecode.Negative ? (-1) : 1));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return -1;
        }

        public Int32 WorldXToScreenX(uint _IRQ)
        {
            try
            {
                // The value is turned into a TimeCode in the current level's format, then
                // converted as a timecode.
                TimeCode tCode = new TimeCode(GetCurrentZoomInterval().VideoFormat);
                tCode.SetIRQ(_IRQ);
                return WorldXToScreenX(tCode);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return -1;
        }

        /// <summary>
        /// Converts a duration, not a position: the in point is not subtracted. The result is
        /// rounded up, so 1 unit at span 3000 and width 1000 (0.33 pixels) gives 1.
        /// </summary>
        public Int32 WorldXToPixels(TimeCode _timecode)
        {
            try
            {
                if (GetCurrentZoomInterval().Units != 0)  //avoid divide by zero
                {
                    return Convert.ToInt32(Math.Ceiling(((double)_timecode.Units / GetCurrentZoomInterval().Units) *
                        m_DrawControl.Width));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return -1;
        }

        /// <summary>
        /// Inverse of WorldXToPixels: pixels become a duration with no in-point offset. The cast to
        /// UInt64 truncates the fraction.
        /// </summary>
        public TimeCode PixelsToWorldX(int _x)
        {
            try
            {
                TimeCode worldXCode = new TimeCode(GetCurrentZoomInterval().VideoFormat);
                worldXCode.SetUnits((UInt64)((double)(_x) / m_DrawControl.Width * GetCurrentZoomInterval().Units));
                return worldXCode;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        //given a X (pixel) value, returns a X timecode value
        public TimeCode ScreenXToWorldX(Int32 _x)
        {
            try
            {
                TimeCode worldXCode = new TimeCode(GetCurrentZoomInterval().VideoFormat);
                // The pixel fraction of the width is scaled to the span and shifted by the in
                // point. For example, x 500, width 1000, span 500 and in point 1000 give 1250. The
                // division is done in float.
                UInt64 unitsX = (UInt64)((float)(_x) / m_DrawControl.Width * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units;
                // A sum above this limit is not stored, so the returned TimeCode keeps the units
                // it had when it was created.
                if (unitsX <= 4503599627370495UL)
                {
                    worldXCode.SetUnits(unitsX);
                }
                return worldXCode;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// Both branches compute the same proportion: _roundLeft divides in double, the other
        /// branch in float, and both truncate with the UInt64 cast. Unlike the one-argument
        /// overload, the result is stored without the limit check.
        /// </summary>
        public TimeCode ScreenXToWorldX(Int32 _x, bool _roundLeft)
        {
            try
            {
                TimeCode worldXCode = new TimeCode(GetCurrentZoomInterval().VideoFormat);
                if (_roundLeft)
                {
                    worldXCode.SetUnits((UInt64)((_x / Math.Floor((float)m_DrawControl.Width)) * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units);
                }
                else
                {
                    worldXCode.SetUnits((UInt64)((float)(_x) / m_DrawControl.Width * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units);
                }
                return worldXCode;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;

        }

        //given a XY (pixel) value, returns a XY timecode/track value
        public void ScreenToWorld(Int32 _x, Int32 _y, out TimeCode _XWorld, out Int32 _YWorld)
        {
            // Out parameters must be assigned before the try, so a failure still leaves the null
            // and "no track" defaults.
            _XWorld = null;
            _YWorld = TleUtil.EmptyPoint.Y;

            try
            {
                ScreenToWorld(_x, _y, out _XWorld, out _YWorld, false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Fills _XWorld with the time at pixel _x and _YWorld with the index of the track row
        /// under _y. _YWorld stays TleUtil.EmptyPoint.Y when _y is outside the track area.
        /// </summary>
        public void ScreenToWorld(Int32 _x, Int32 _y, out TimeCode _XWorld, out Int32 _YWorld, bool _AllowNegativeTimeCode)
        {
            _XWorld = null;
            _YWorld = TleUtil.EmptyPoint.Y;

            try
            {
                _XWorld = new TimeCode(GetCurrentZoomInterval().VideoFormat);
                UInt64 unitsX = (UInt64)((float)(_x) / m_DrawControl.Width * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units;
                // Same limit as ScreenXToWorldX: a sum within it is stored as a positive time.
                if (unitsX <= 4503599627370495UL)
                {
                    _XWorld.SetUnits((UInt64)((float)(_x) / m_DrawControl.Width * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units);
                }
                else if (_AllowNegativeTimeCode)
                {
                    _XWorld.SetUnits((UInt64)((float)(-_x) / m_DrawControl.Width * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units);
                    _XWorld.SetNegative(true);
                }

                // Only the band from TrackAreaStart down to the top of the lower selection-box
                // zone maps to tracks.
                if ((_y >= m_Graph.TrackAreaStart) && (_y < (m_Graph.TotalHeight - m_Graph.SelectionBoxZoneLowerHeight)))
                {
                    int rel = _y - m_Graph.TrackAreaStart;
                    //search the tracks until the correct track is found (rel is less than trackTotal)
                    int trackTotal = 0;
                    // Heights are summed until the running total passes the offset. For example,
                    // heights {40, 60, 40} and an offset of 70 stop at i = 1, because 70 < 100. An
                    // offset past the last row leaves the default.
                    for (int i = 0; i < m_Graph.TrackHeights.Length; i++)
                    {
                        trackTotal += m_Graph.TrackHeights[i];
                        if (rel < trackTotal)
                        {
                            _YWorld = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// With _longer set, returns the first level whose span is strictly greater than _dur, or
        /// the last level if none is. Otherwise it returns the last level whose span is at most
        /// _dur, or the first level if none is. A _dur equal to level 3's span gives 4 for longer
        /// and 3 for shorter. -1 comes back only if an exception was logged.
        /// </summary>
        public int GetClosestZoom(TimeCode _dur, bool _longer)
        {
            int result = -1;
            try
            {
                if (_longer)
                {
                    //arrange zoom intervals from smallest to largest, searching for the first duration greater than the current
                    for (int i = 0; i < m_ZoomLevels.Length; i++)
                    {
                        if (m_ZoomLevels[i].ZoomInterval > _dur)
                        {
                            result = i;
                            break;
                        }
                    }
                    if (result == -1) //get the last
                    {
                        result = m_ZoomLevels.Length - 1;
                    }
                }
                else
                {
                    //search from last to first to find the largest that is smaller than the current
                    for (int i = m_ZoomLevels.Length - 1; i >= 0; i--)
                    {
                        if (m_ZoomLevels[i].ZoomInterval <= _dur)
                        {
                            result = i;
                            break;
                        }
                    }
                    if (result == -1) //get the first
                    {
                        result = 0;
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return result;
        }
    }
}
