/*
 * Keeps the layout state and off-screen bitmaps for a timeline view made of stacked tracks, each
 * split into up to sixteen sub-track rows. One shared instance, created lazily under a lock, owns
 * the fonts, the panel and gap sizes, a timeline bitmap, an effects bitmap and a list of
 * TleGraphTrack objects kept in the same order as the TleTrack list passed to InitGraphics.
 * InitGraphics must run before the geometry queries give useful results, because it sets the
 * timeline height, the gap and the canvas height and builds or reorders the tracks. The
 * hit-testing and visibility methods then walk that list from top to bottom. They add the height
 * of each shown sub-track, add one gap per non-empty track and subtract the vertical scroll
 * offset. The filter methods flip per-sub-track flags and report whether anything changed, so the
 * caller can decide whether to redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace IngestEngine
{
    public class TleGraphics
    {
        /// <summary>
        /// Bitmap sized TLWidth by TLHeight; InitGraphics recreates it only when either dimension
        /// changes, and Dispose releases it.
        /// </summary>
        internal Bitmap m_TimeLine = null;
        /// <summary>
        /// Bitmap sized to the total width and canvas height passed to InitGraphics, following the
        /// same recreate-on-resize rule as m_TimeLine.
        /// </summary>
        internal Bitmap m_Effects = null;
        
        /// <summary>
        /// Category number passed with every exception logged by this class and its nested track
        /// class.
        /// </summary>
        private static int m_LogType = 17;
        internal static Point EmptyPoint = new Point(int.MaxValue, int.MinValue);
        /// <summary>
        /// Main-row height used to place each track's node rectangle 14 pixels above the bottom of
        /// the first row.
        /// </summary>
        internal static int DEFAULTMAINTRACKHEIGHT = 60;
        internal static int DEFAULTSUBTRACKHEIGHT = 25;

        /// <summary>
        /// Backing field for instance; the setter can replace it or set it to null, after which the
        /// next read of instance builds a fresh object.
        /// </summary>
        internal static TleGraphics s_instance = null;
        public static TleGraphics instance { 
            get 
            {
                // Creation happens inside the lock, so two threads reading instance at the same
                // moment cannot both construct one.
                lock (lockobj)
                {
                    if (s_instance == null)
                        s_instance = new TleGraphics();
                }
                return s_instance;
            } 
            set 
            { 
                lock (lockobj)
                {
                    s_instance = value;
                }
            } 
        }
        /// <summary>
        /// Guards creation and replacement of s_instance; static field initializers run before the
        /// instance property can be read, so it is set in time.
        /// </summary>
        internal static object lockobj = new object();

        /// <summary>
        /// Disposes every track, which also disposes each track's TleTrack, then the two shared
        /// bitmaps. It leaves m_Tracks null, so a later InitGraphics call starts with an empty
        /// list.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_Tracks != null)
                {
                    for (int a = 0; a < m_Tracks.Count; a++)
                        m_Tracks[a].Dispose();
                    m_Tracks.Clear();

                    if (m_TimeLine != null)
                    {
                        m_TimeLine.Dispose();
                        m_TimeLine = null;
                    }

                    if (m_Effects != null)
                    {
                        m_Effects.Dispose();
                        m_Effects = null;
                    }

                    m_Tracks = null;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        #region Graphics Class

        #region Font enum
        /// <summary>
        /// Indexes into the Fonts array; COUNT is not a font but sizes the array, so any new font
        /// must be added before it.
        /// </summary>
        internal enum TleFonts
        {
            MainChannelFont = 0,
            SubChannelFont,
            PaddingBlockFont,
            TimelineFont,
            MainFont,
            MainFontBold,
            CapacityFont,
            COUNT
        }
        private int m_TLWidth = 0;
        private int m_TLHeight = 0;
        private int m_CanvasHeight = 0;
        /// <summary>
        /// Vertical scroll position in pixels; it is subtracted from every computed track position,
        /// so a positive value moves content upward.
        /// </summary>
        private int m_VerticalOffset = 0;
        private int m_TotalWidth = 0;
        /// <summary>
        /// Vertical space between consecutive tracks; zero until InitGraphics sets it to 8, and
        /// TleGraphTrack reads it when placing its record buttons and status icon.
        /// </summary>
        private int m_GapBetweenTracks = 0;
        private int m_LeftPanelWidth = 0;
        private int m_RightPanelWidth = 0;
        private int m_TopButtonAreaHeight = 0;
        public int RightPanelWidth { get { return m_RightPanelWidth; } set { m_RightPanelWidth = value; } }
        public int LeftPanelWidth { get { return m_LeftPanelWidth; } set { m_LeftPanelWidth = value; } }
        public int GapBetweenTracks { get { return m_GapBetweenTracks; } set { m_GapBetweenTracks = value; } }
        /// <summary>
        /// Subtracted from the right panel width when the capacity rectangles are sized.
        /// </summary>
        private int m_VScrollHeight = 0;
        public int VScrollHeight { get { return m_VScrollHeight; } set { m_VScrollHeight = value; } }


        private Font[] m_Fonts = null;

        private List<TleGraphTrack> m_Tracks = null;

        public int TLWidth { get { return m_TLWidth; } }
        public int TLHeight { get { return m_TLHeight; } }
        public int TotalWidth { get { return m_TotalWidth; } }
        internal int VerticalOffset { get { return m_VerticalOffset;} set { m_VerticalOffset = value;} }
        public int CanvasHeight { get { return m_CanvasHeight; } }
        public int TopButtonAreaHeight { get { return m_TopButtonAreaHeight; } }

        /// <summary>
        /// Y where the first track starts on the canvas: timeline height, one gap and the button
        /// strip. After InitGraphics with the constructor defaults this is 60 + 8 + 38 = 106.
        /// </summary>
        internal int GetTrackYStart()
        {
            return m_TLHeight + m_GapBetweenTracks+m_TopButtonAreaHeight;
        }
        internal Font[] Fonts { get { return m_Fonts; } }
        internal Bitmap TimeLine { get { return m_TimeLine; } set { m_TimeLine = value; } }
        /// <summary>
        /// Returns a new array copy on each read, so callers get a snapshot, and an empty array
        /// rather than null before any track exists.
        /// </summary>
        internal TleGraphTrack[] Tracks { get { if (m_Tracks != null) return m_Tracks.ToArray(); else return new TleGraphTrack[0]; } }
        internal Bitmap Effects { get { return m_Effects; } set { m_Effects = value; } }

        private TleAction m_Action = TleAction.None;
        internal TleAction Action { get { return m_Action; } set { m_Action = value; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so the only way to get an object is through instance; sets the default panel
        /// sizes and builds one font per TleFonts entry.
        /// </summary>
        private TleGraphics()
        {
            try
            {
                m_LeftPanelWidth = 192;
                m_RightPanelWidth = 180;
                m_TopButtonAreaHeight = 38;
                m_VScrollHeight = 20;

                m_Fonts = new Font[(int)(TleFonts.COUNT)];
                m_Fonts[(int)TleFonts.MainChannelFont] = new Font("Arial Narrow", 11, System.Drawing.FontStyle.Bold);
                m_Fonts[(int)TleFonts.SubChannelFont] = new Font("Arial Narrow", 10, System.Drawing.FontStyle.Bold);
                m_Fonts[(int)TleFonts.PaddingBlockFont] = new Font("Arial", 14, System.Drawing.FontStyle.Bold);
                m_Fonts[(int)TleFonts.TimelineFont] = new Font("Arial", 10, System.Drawing.FontStyle.Bold);
                m_Fonts[(int)TleFonts.MainFont] = new Font("Arial", 8);
                m_Fonts[(int)TleFonts.MainFontBold] = new Font("Arial", 8, System.Drawing.FontStyle.Bold);
                m_Fonts[(int)TleFonts.CapacityFont] = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Bold);

                m_Action = TleAction.None;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }
        #endregion

        #region Graphics Methods

        /// <summary>
        /// Sizes the shared bitmaps and brings the track list into step with _list, whose order
        /// becomes the drawing order. _subTracksHeights is read with the same index as _list, so it
        /// must hold one height list per track. A null _list keeps the existing tracks and only
        /// rebuilds their sub-track bitmaps at the new timeline width.
        /// </summary>
        internal void InitGraphics(List<TleTrack> _list, int _totalWidth, int _tlWidth, int _height, List<List<int>> _subTracksHeights)
        {
            try
            {
                // The timeline strip height is fixed here regardless of the arguments, overriding
                // any value from a previous call.
                m_TLHeight = 60;
                m_TLWidth = _tlWidth;
                m_GapBetweenTracks = 8;
                m_TotalWidth = _totalWidth;
                m_CanvasHeight = _height;

                // Recreated only when the size differs, so repeated calls with the same dimensions
                // keep the existing bitmap and its contents; a zero or negative width leaves the
                // old bitmap in place.
                if (m_TLWidth > 0 && m_TLHeight > 0 && (m_TimeLine == null || m_TLWidth != m_TimeLine.Width || m_TLHeight != m_TimeLine.Height))
                {
                    if (m_TimeLine != null)
                    {
                        m_TimeLine.Dispose();
                        m_TimeLine = null;
                    }
                    m_TimeLine = new Bitmap(m_TLWidth, m_TLHeight);
                }

                if (_totalWidth > 0 && _height > 0 && (m_Effects == null || _totalWidth != m_Effects.Width || _height != m_Effects.Height))
                {
                    if (m_Effects != null)
                    {
                        m_Effects.Dispose();
                        m_Effects = null;
                    }
                    m_Effects = new Bitmap(_totalWidth, _height);
                }

                if (_list == null)
                {
                    if (m_Tracks != null)
                        for (int a = 0; a < m_Tracks.Count; a++)
                            m_Tracks[a].Reinit(m_TLWidth);
                    return;
                }
                if (m_Tracks == null)
                    m_Tracks = new List<TleGraphTrack>();

                // First pass: drop every existing track whose SourceCtrl matches no entry in
                // _list. The index steps back after RemoveAt, so the element that slid into that
                // slot is still checked.
                bool bFound = false;
                for (int a = 0; a < m_Tracks.Count; a++)
                {
                    bFound = false;
                    for (int t = 0; t < _list.Count; t++)
                    {
                        if (m_Tracks[a].trackRef.SourceCtrl == _list[t].SourceCtrl)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        m_Tracks[a].Dispose();
                        m_Tracks.RemoveAt(a);
                        a--;
                    }
                }

                // Second pass: walk _list and make position a hold the matching track, by
                // appending when the list is short, pulling a later match forward, or inserting a
                // new one. Example: existing [A, B, C] with _list [C, A, D]. The first pass
                // removes B, giving [A, C]. At a = 0, C is found at index 1 and moved to the
                // front, giving [C, A]. At a = 1, A already matches. At a = 2 the list is short,
                // so D is appended, ending as [C, A, D].
                for (int a = 0; a < _list.Count; a++)
                {
                    if (a >= m_Tracks.Count)
                    {
                        m_Tracks.Add(new TleGraphTrack(m_TLWidth, _subTracksHeights[a], _list[a]));
                        // Only newly created tracks are linked back to their TleTrack through
                        // GraphTrack here.
                        _list[a].GraphTrack = m_Tracks[a];
                    }
                    else
                        if (m_Tracks[a].trackRef.SourceCtrl != _list[a].SourceCtrl)
                        {
                            // FindIndex starts at a, so tracks already placed at earlier positions
                            // are not taken again; -1 means no track exists for this source yet.
                            int idx = m_Tracks.FindIndex(a, tr => tr.trackRef.SourceCtrl == _list[a].SourceCtrl);
                            if (idx > a)
                            {
                                TleGraphTrack moved = m_Tracks[idx];
                                m_Tracks.RemoveAt(idx);
                                m_Tracks.Insert(a, moved);
                            }
                            else
                            {
                                m_Tracks.Insert(a, new TleGraphTrack(m_TLWidth, _subTracksHeights[a], _list[a]));
                                _list[a].GraphTrack = m_Tracks[a];
                            }
                        }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Sum of each non-empty track's shown height plus one gap between tracks. Example with gap
        /// 8 and tracks of 60, 0 and 85 pixels: 60 + 8 + 85 + 8 = 161, and removing the trailing
        /// gap gives 153. A track with all rows hidden or filtered adds neither height nor gap.
        /// </summary>
        internal int GetTotalHeight()
        {
            int nheight = 0;
            try
            {
                if (m_Tracks != null)
                {
                    int ntemp = 0;
                    foreach (TleGraphTrack track in m_Tracks)
                    {
                        ntemp = track.GetTotalHeight();
                        if (ntemp > 0)
                            nheight += ntemp + m_GapBetweenTracks;
                    }
                }

                if (nheight >= m_GapBetweenTracks)
                    nheight -= m_GapBetweenTracks; //remove last gap
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return nheight;
        }

        /// <summary>
        /// Maps a Y position in the track area to a track number and sub-track index. The chosen
        /// track is the first whose bottom edge, counting the gap below it, is at or below _Y. A
        /// negative _Y matches nothing, and the returned instance then keeps whatever values its
        /// constructor gave it.
        /// </summary>
        internal TleTrackInstance GetTrackAtYPosition(int _Y)
        {
            int y, totalHgt;
            TleGraphTrack track = null;
            int subTrYstart = 0;
            TleTrackInstance tti = new TleTrackInstance();
            try
            {
                if (m_Tracks != null)
                {
                    // The running y starts at minus the scroll offset, so positions are in visible
                    // coordinates.
                    y = -m_VerticalOffset;
                    foreach (TleGraphTrack _track in m_Tracks)//for tracks below timeline
                    {
                        subTrYstart = y;
                        totalHgt = _track.GetTotalHeight();
                        if (totalHgt > 0)
                            y += totalHgt + m_GapBetweenTracks;
                        // A point in the gap below a track still counts as that track, because the
                        // gap is added before the test.
                        if (_Y <= y && _Y >= 0)
                        {
                            track = _track;
                            break;
                        }
                    }
                    if (track != null)//track found
                    {
                        y = subTrYstart;
                        tti.track = track.trackRef.Num;
                        // Restarts at the track's top and adds only shown row heights. Example:
                        // top at 0, rows of 60, 25 and 25 with row 1 hidden, and _Y = 70. After
                        // row 0 y is 60; row 1 adds nothing; row 2 brings y to 85, so subTrack
                        // becomes 2.
                        for (int t = 0; t < track.trackRef.SubTracks; t++)//find subtrack
                        {
                            if (track.subTracksVisible[t] && !track.subTracksFiltered[t])
                                y += track.subTracksHeights[t];
                            if (_Y <= y)
                            {
                                tti.subTrack = t;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return tti;
        }

        /// <summary>
        /// Reports whether the lower edge of a sub-track lies below the top of the visible track
        /// area, and returns that edge in _Y. Tracks above it contribute height plus gap only when
        /// they have at least one shown row. A track with nothing shown returns false with _Y left
        /// at 0.
        /// </summary>
        internal bool IsSubTrackVisible(int _track, int _SubTrack, out int _Y)
        {
            _Y = 0;
            int nHeight;
            int totalHgt = 0;
            try
            {
                // Goes through instance rather than this, and each Tracks read builds a new array
                // copy.
                if (instance.Tracks != null && instance.Tracks.Length > _track && instance.Tracks[_track] != null)
                    totalHgt = instance.Tracks[_track].GetTotalHeight();

                if (totalHgt > 0)
                {
                    for (int s = 0; s < _track; s++)
                    {
                        nHeight = instance.Tracks[s].GetTotalHeight();
                        if (nHeight > 0)
                            _Y += nHeight + m_GapBetweenTracks;
                    }

                    // Adds the bitmap height of every displayed sub-track up to and including _SubTrack, so
                    // the result points at the sub-track's lower edge rather than its top.
                    for (int s = 0; s < instance.Tracks[_track].subTracks.Length && s <= _SubTrack; s++)
                        if (instance.Tracks[_track].IsSubTrackDisplayed(s))
                            _Y += instance.Tracks[_track].subTracks[s].Height;

                    _Y -= m_VerticalOffset;

                    // Only a lower limit is checked here; there is no comparison against
                    // CanvasHeight.
                    return _Y > 0;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        /// <summary>
        /// Computes a track's top edge in visible coordinates and reports whether any part of the
        /// track falls inside the area below the timeline strip. Example with canvas height 500 and
        /// timeline height 60: a track 100 pixels high counts as visible for a top between -99 and
        /// 439.
        /// </summary>
        internal bool IsTrackVisible(int _track, out int _Y)
        {
            _Y = 0;
            int nHeight;
            int totalHgt = 0;
            try
            {
                if (instance.Tracks != null && instance.Tracks.Length > _track && instance.Tracks[_track] != null)
                    totalHgt = instance.Tracks[_track].GetTotalHeight();

                if (totalHgt > 0)
                {
                    for (int s = 0; s < _track; s++)
                    {
                        nHeight = instance.Tracks[s].GetTotalHeight();
                        if (nHeight > 0)
                            _Y += nHeight + m_GapBetweenTracks;
                    }

                    _Y -= m_VerticalOffset;

                    return totalHgt > 0 && (_Y > -totalHgt && _Y < m_CanvasHeight - m_TLHeight);
                }
            }
            catch (Exception exception) 
            { 
                Log.CLog.Log.AddException(m_LogType, exception); 
            }
            return false;
        }

        /// <summary>
        /// Overload for callers that do not need the position.
        /// </summary>
        public bool IsTrackVisible(int _track)
        {
            int y;
            try
            {
                return IsTrackVisible(_track, out y);
            }
            catch (Exception exception) 
            { 
                Log.CLog.Log.AddException(m_LogType, exception); 
            }
            return false;
        }

        /// <summary>
        /// Sets the filtered flag on all sixteen sub-track slots of one track, including unused
        /// ones, and returns true if any slot changed. A null m_Tracks throws inside the try, which
        /// logs the exception and returns false.
        /// </summary>
        internal bool FilterAndCheckTrack(int _track, bool _filtered)
        {
            bool bRedraw = false;
            try
            {
                if (_track >= 0 && _track < m_Tracks.Count)
                {
                    for (int a = 0; a < m_Tracks[_track].subTracksFiltered.Length; a++)
                    {
                        if (m_Tracks[_track].subTracksFiltered[a] != _filtered)
                            bRedraw = true;
                        m_Tracks[_track].subTracksFiltered[a] = _filtered;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return bRedraw;
        }

        /// <summary>
        /// Applies the single-track rule to each listed track, but only a change on sub-track 0
        /// sets the return value, so changes confined to other rows report false. Out-of-range
        /// track indexes are skipped.
        /// </summary>
        internal bool FilterAndCheckTrack(List<int> _tracks, bool _filtered)
        {
            bool bRedraw = false;
            try
            {
                foreach (int track in _tracks)
                {
                    if (track >= 0 && track < m_Tracks.Count)
                    {
                        for (int a = 0; a < m_Tracks[track].subTracksFiltered.Length; a++)
                        {
                            if (m_Tracks[track].subTracksFiltered[a] != _filtered && a==0)
                                bRedraw = true;
                            m_Tracks[track].subTracksFiltered[a] = _filtered;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return bRedraw;
        }

        /// <summary>
        /// Filters one sub-track row. Index 0 fails the range test, so the first row cannot be
        /// filtered through this overload. Returns true only when the flag actually flips.
        /// </summary>
        internal bool FilterAndCheckSubtrack(int _track, int _subtrack, bool _filtered)
        {
            bool bRedraw = false;
            try
            {
                if (_track >= 0 && _track < m_Tracks.Count && _subtrack > 0 && _subtrack <= m_Tracks[_track].subTracksFiltered.Length)
                {
                    if (m_Tracks[_track].subTracksFiltered[_subtrack] != _filtered)
                        bRedraw = true;
                    m_Tracks[_track].subTracksFiltered[_subtrack] = _filtered;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return bRedraw;
        }

        /// <summary>
        /// Applies the single-sub-track rule to each listed index of one track; the result is true
        /// if any of them flipped.
        /// </summary>
        internal bool FilterAndCheckSubtrack(int _track, List<int> _subtracks, bool _filtered)
        {
            bool bRedraw = false;
            try
            {
                foreach (int subtrack in _subtracks)
                {
                    if (_track >= 0 && _track < m_Tracks.Count && subtrack > 0 && subtrack <= m_Tracks[_track].subTracksFiltered.Length)
                    {
                        if (m_Tracks[_track].subTracksFiltered[subtrack] != _filtered)
                            bRedraw = true;
                        m_Tracks[_track].subTracksFiltered[subtrack] = _filtered;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return bRedraw;
        }

        /// <summary>
        /// Same rule for pairs of track and sub-track, so rows from several tracks can be filtered
        /// in one call.
        /// </summary>
        internal bool FilterAndCheckSubtrack(List<TleTrackInstance> _subtracks, bool _filtered)
        {
            bool bRedraw = false;
            try
            {
                foreach (TleTrackInstance subtrack in _subtracks)
                {
                    if (subtrack.track >= 0 && subtrack.track < m_Tracks.Count && subtrack.subTrack > 0 && subtrack.subTrack <= m_Tracks[subtrack.track].subTracksFiltered.Length)
                    {
                        if (m_Tracks[subtrack.track].subTracksFiltered[subtrack.subTrack] != _filtered)
                            bRedraw = true;
                        m_Tracks[subtrack.track].subTracksFiltered[subtrack.subTrack] = _filtered;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return bRedraw;
        }

        /// <summary>
        /// Both edges are inclusive, and Rectangle.Right and Bottom equal X + Width and Y + Height,
        /// so a point one pixel past the last covered pixel still counts as inside.
        /// </summary>
        internal bool IsPointInRect(Point _p, Rectangle _r)
        {
            try
            {
                return _p.X >= _r.Left && _p.X <= _r.Right && _p.Y >= _r.Top && _p.Y <= _r.Bottom;
            }
            catch (Exception exception) { Log.CLog.Log.AddException(m_LogType, exception); }
            return false;
        }

        /// <summary>
        /// Returns a copy of _r moved by the offsets with its size unchanged. For example, a
        /// rectangle at (4, 10) with offsets (192, 106) lands at (196, 116).
        /// </summary>
        internal Rectangle GetRect(Rectangle _r, int _xOffset, int _yOffset)
        {
            try
            {
                return new Rectangle(_r.X + _xOffset, _r.Y + _yOffset, _r.Width, _r.Height);
            }
            catch (Exception exception) { Log.CLog.Log.AddException(m_LogType, exception); }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Fills the area with a vertical gradient from _col at the top to a colour 32 lower in
        /// each channel, clamped at zero. For example, (100, 20, 200) ends at (68, 0, 168), and the
        /// darker colour's alpha is forced to 255.
        /// </summary>
        internal void Clear(Graphics _g, int _width, int _height, Color _col)
        {
            try
            {
                int nstep = 32;
                Color colb = Color.FromArgb(255, Math.Max(0, _col.R-nstep), Math.Max(0, _col.G-nstep), Math.Max(0, _col.B-nstep));
                Rectangle rect = new Rectangle(0, 0, _width, _height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _col, colb, LinearGradientMode.Vertical))
                    _g.FillRectangle(brush, rect);
            }
            catch (Exception exception) { Log.CLog.Log.AddException(m_LogType, exception); }
        }

        #endregion
        #endregion

        #region TleGraphTrack Class
        internal delegate TleReturnCode m_RenderDlg();
        /// <summary>
        /// Per-track drawing state for up to MAXCOUNT sub-track rows, each with its own bitmap and
        /// background bitmap of the track width. Left and right panel bitmaps are as tall as all
        /// configured rows together. A null entry in subTracks marks an unused slot, and configured
        /// rows always fill the leading slots. Row 0 always starts visible, while the others need
        /// an expanded track and none may be filtered. Hit rectangles are computed once in the
        /// constructor.
        /// </summary>
        internal class TleGraphTrack
        {
            internal const int MAXCOUNT = 16;
            internal int width;
            internal Bitmap leftPanel = null;
            internal Bitmap rightPanel = null;
            internal Bitmap[] subTracks = null;
            internal Bitmap[] subTracksBackground = null;
            internal int[] subTracksHeights = null;
            internal bool[] subTracksVisible = null;
            internal bool[] subTracksFiltered = null;
            internal bool[] statusChanged = null;

            internal Rectangle checkBoxRect;
            internal Rectangle nodeRect;
            internal Rectangle statusRect;
            internal Rectangle warningRect;
            internal Rectangle subtrErrIconRect;
            internal Rectangle[] capaTrackRect = null;
            internal Rectangle[] capaSubTrackRect = null;
            
            internal Rectangle startTrackRecRect;
            internal Rectangle stopTrackRecRect;
            internal Rectangle startSubTrackRecRect;
            internal Rectangle stopSubTrackRecRect;

            internal TleTrack trackRef = null;

            /// <summary>
            /// Reads panel sizes, gap and fonts from the shared TleGraphics instance, so the values
            /// in effect at construction fix the rectangles. With the defaults and gap 8, the start
            /// record button spans x 10 to 46 and the stop button x 48 to 84. The capacity area
            /// starts at 86 and is 180 - 20 - 84 - 6 = 70 wide.
            /// </summary>
            internal TleGraphTrack(int _trackWidth, List<int> _subTracksHeights, TleTrack _trackRef)
            {
                try
                {
                    checkBoxRect = new Rectangle(4, 10, 12, 12);
                    nodeRect = new Rectangle(24, DEFAULTMAINTRACKHEIGHT-14, 9, 9);
                    statusRect = new Rectangle(TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.GapBetweenTracks - 24, 8, MAXCOUNT, MAXCOUNT);
                    subtrErrIconRect = new Rectangle(nodeRect.Right, nodeRect.Y - 2, 13, 13);
                    startTrackRecRect = new Rectangle(TleGraphics.instance.GapBetweenTracks + 2, 0, 36, 36);
                    stopTrackRecRect = new Rectangle(startTrackRecRect.Right + 2, 0, 36, 36);
                    startSubTrackRecRect = new Rectangle(TleGraphics.instance.GapBetweenTracks + 2+6, 0, 20, 20);
                    stopSubTrackRecRect = new Rectangle(startTrackRecRect.Right + 2+6, 0, 20, 20);
                    // Placed below one line of the bold main font plus 16 pixels.
                    warningRect = new Rectangle(5, TleGraphics.instance.Fonts[(int)TleFonts.MainFontBold].Height + MAXCOUNT, MAXCOUNT, MAXCOUNT);

                    trackRef = _trackRef;

                    int nTotalHgt = 0;
                    capaTrackRect = new Rectangle[MAXCOUNT];
                    capaSubTrackRect = new Rectangle[MAXCOUNT];
                    statusChanged = new bool[MAXCOUNT];
                    subTracksHeights = new int[MAXCOUNT];
                    subTracksVisible = new bool[MAXCOUNT];
                    subTracksFiltered = new bool[MAXCOUNT];
                    subTracks = new Bitmap[MAXCOUNT];
                    subTracksBackground = new Bitmap[MAXCOUNT];
                    width = _trackWidth;
                    // Heights beyond the sixteenth are ignored; slots past the given count keep a
                    // null bitmap, which every other method treats as unused.
                    for (int s = 0; s < MAXCOUNT; s++)
                    {
                        if (s < _subTracksHeights.Count)
                        {
                            subTracksHeights[s] = _subTracksHeights[s];
                            subTracks[s] = new Bitmap(width, subTracksHeights[s]);
                            subTracksBackground[s] = new Bitmap(width, subTracksHeights[s]);
                            // Rows other than row 0 start visible only when the TleTrack is
                            // expanded.
                            subTracksVisible[s] = (s == 0 || _trackRef.Expanded);
                            subTracksFiltered[s] = false;
                            statusChanged[s] = true;
                            
                            // Capacity rectangles are centred on their row: the main row's is 36
                            // high, so a 60-pixel row puts it at y 12, and a sub-row's is 20 high,
                            // so a 25-pixel row puts it at y 2.
                            if (s == 0)
                            {
                                capaTrackRect[s] = new Rectangle(stopTrackRecRect.Right + 2, _subTracksHeights[s] / 2 - 18, TleGraphics.instance.RightPanelWidth - TleGraphics.instance.VScrollHeight - stopTrackRecRect.Right - 6, 36);
                            }
                            else
                            {
                                capaSubTrackRect[s] = new Rectangle(stopTrackRecRect.Right + 2, _subTracksHeights[s] / 2 - 10, TleGraphics.instance.RightPanelWidth - TleGraphics.instance.VScrollHeight - stopTrackRecRect.Right - 6, 20);
                            }
                            nTotalHgt += subTracksHeights[s];
                        }
                        else
                        {
                            subTracks[s] = null;
                        }
                    }
                    // The panel bitmaps cover every configured row, visible or not; with no rows
                    // they stay null.
                    if (nTotalHgt > 0)
                    {
                        leftPanel = new Bitmap(TleGraphics.instance.LeftPanelWidth, nTotalHgt);
                        rightPanel = new Bitmap(TleGraphics.instance.RightPanelWidth, nTotalHgt);
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }
            /// <summary>
            /// Releases all bitmaps and also disposes the referenced TleTrack, so that TleTrack
            /// must not be used after this track is disposed.
            /// </summary>
            internal void Dispose()
            {
                try
                {
                    for (int s = 0; s < subTracks.Length; s++)
                        if (subTracks[s] != null)
                        {
                            subTracks[s].Dispose();
                            subTracks[s] = null;
                        }

                    for (int s = 0; s < subTracksBackground.Length; s++)
                        if (subTracksBackground[s] != null)
                        {
                            subTracksBackground[s].Dispose();
                            subTracksBackground[s] = null;
                        }

                    if (leftPanel != null)
                    {
                        leftPanel.Dispose();
                        leftPanel = null;
                    }
                    if (rightPanel != null)
                    {
                        rightPanel.Dispose();
                        rightPanel = null;
                    }

                    trackRef.Dispose();
                    trackRef = null;
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }

            /// <summary>
            /// Height the track takes on the canvas: the sum of rows that exist, are visible and
            /// are not filtered. For example, rows of 60, 25 and 25 with row 1 collapsed give 85.
            /// </summary>
            internal int GetTotalHeight()
            {
                int height = 0;
                try
                {
                    for (int s = 0; s < MAXCOUNT; s++)
                    {
                        if (subTracks[s] != null && subTracksVisible[s] && !subTracksFiltered[s])
                            height += subTracksHeights[s];
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
                return height;
            }

            /// <summary>
            /// Offset of a row from the track's top, summing the shown rows before it; the row's
            /// own state does not matter. Example: rows of 60, 25 and 25 with row 1 filtered give
            /// 60 for row 2. A _subtrack of MAXCOUNT or more returns the full shown height.
            /// </summary>
            internal int GetSubTrackY(int _subtrack)
            {
                int height = 0;
                try
                {
                    for (int s = 0; s < MAXCOUNT; s++)
                    {
                        if (s == _subtrack)
                            break;
                        if (subTracks[s] != null && subTracksVisible[s] && !subTracksFiltered[s])
                            height += subTracksHeights[s];
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
                return height;
            }

            /// <summary>
            /// Single-row form of the test used in GetTotalHeight and GetSubTrackY; an index
            /// outside 0 to 15 is logged and returns false.
            /// </summary>
            internal bool IsSubTrackDisplayed(int _subtrack)
            {
                try
                {
                    return subTracks[_subtrack] != null && subTracksVisible[_subtrack] && !subTracksFiltered[_subtrack];
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
                return false;
            }

            /// <summary>
            /// Counts leading non-null slots and stops at the first null, relying on configured
            /// rows being contiguous from slot 0.
            /// </summary>
            internal int GetSubTrackCount()
            {
                int count = 0;
                try
                {
                    for (int s = 0; s < MAXCOUNT; s++)
                    {
                        if (subTracks[s] != null)
                            count++;
                        else
                            break;
                    }
                    return count;
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
                return 0;
            }

            /// <summary>
            /// Rebuilds each row's two bitmaps at a new width, keeping the heights, and marks every
            /// row as changed. The count is taken before the loop because the loop briefly nulls
            /// slots while replacing them. The panel bitmaps are left alone, since their widths
            /// come from the panel sizes rather than the timeline width.
            /// </summary>
            internal void Reinit(int _width)
            {
                try
                {
                    width = _width;
                    int count = GetSubTrackCount();
                    for (int s = 0; s < MAXCOUNT; s++)
                    {
                        if (s < count)
                        {
                            if (subTracks[s] != null)
                            {
                                subTracks[s].Dispose();
                                subTracks[s] = null;
                            }
                            subTracks[s] = new Bitmap(_width, subTracksHeights[s]);

                            if (subTracksBackground[s] != null)
                            {
                                subTracksBackground[s].Dispose();
                                subTracksBackground[s] = null;
                            }
                            subTracksBackground[s] = new Bitmap(_width, subTracksHeights[s]);

                            statusChanged[s] = true;
                        }
                        else
                            break;
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }
        }
        #endregion
    }
}
