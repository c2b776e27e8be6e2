/*
 * Holds the fonts, pens, icons and off-screen bitmaps used to paint a track timeline, and maps
 * between y positions and track origins. The constructor loads fonts, icons and default user
 * colors. InitGraphics then splits the control height into the timeline strip, the now-line drag
 * zone, the track area and the selection-box zone, and allocates one bitmap per track.
 * CreateLibraryBitmaps reads m_Width and the first track height set there, so it must run after
 * InitGraphics. DrawMarker reads m_TimeLine.Height, so it needs a positive timeline height. Most
 * members catch exceptions and log them under m_LogType instead of throwing.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

using IpdDataObject;

using System.Windows.Forms;
using RenlaNix;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses {
    /// <summary>
    /// The drawing surfaces and the measurements built here are shared state: callers paint into
    /// the exposed bitmaps and use the track-origin helpers for hit testing.
    /// </summary>
    public class TleGraphics {

        #region members

        // Index for error logging
        private int m_LogType = 22;

        // Block Sizes
        private int m_RoundSize = 8;
        /// <summary>
        /// Row length of every library bitmap row and size of the user color array; it equals the
        /// number of LibraryColors values.
        /// </summary>
        private int m_ColorCount = 9;

        // Selection 
        private int m_SelWidth = 8;
        /// <summary>
        /// Height of the rounded caps on the transition-select marker; DrawRoundedBlock also uses
        /// twice this value as the width of its corner arcs.
        /// </summary>
        private int m_SelRoundHeight = 8;
        /// <summary>
        /// Gap kept above the top cap and below the bottom cap of the transition-select marker.
        /// </summary>
        private int m_SelVerticalOffset = 4;

        // Component Bitmaps
        private Bitmap[][] m_LibraryBitmaps;
        /// <summary>
        /// Built by CreateLibraryBitmaps, and only while the timeline height is positive; otherwise
        /// it keeps any earlier bitmap or stays null.
        /// </summary>
        private Bitmap m_LibraryBitmapTimeLine;
        private Bitmap m_LibraryBitmapTransitionSelect;

        // Colors
        private TleUserColor[] m_UserColors;

        // Measurements
        private int m_TLHeight = 0;
        /// <summary>
        /// Pixel height of each track, in the same order as m_Tracks; these are recomputed on every
        /// InitGraphics call.
        /// </summary>
        private int[] m_TrackHeights;
        /// <summary>
        /// Zone between the timeline strip and the first track; it is exposed as
        /// SelectionBoxZoneUpperHeight.
        /// </summary>
        private int m_NowLineDragZoneHeight;
        /// <summary>
        /// Zone below the track area; InitGraphics can enlarge it so it absorbs the pixels lost
        /// when track heights are rounded down.
        /// </summary>
        private int m_SelectionBoxZoneHeight;
        private int m_Width;
        private int m_TotalHeight;
        /// <summary>
        /// Set once to 10 in the constructor and never changed here.
        /// </summary>
        private int m_SmallGradInterval;
        /// <summary>
        /// Equals m_TLHeight + m_NowLineDragZoneHeight once tracks exist, so it is the control y of
        /// the first track.
        /// </summary>
        private int m_TrackAreaStart;
        /// <summary>
        /// Control height left for tracks after the three zones are taken off; it is 0 when there
        /// are no tracks.
        /// </summary>
        private int m_TrackAreaHeight;

        /// <summary>
        /// Created in the constructor and disposed by Dispose; a font assigned through a property
        /// setter is disposed in place of the one it replaced.
        /// </summary>
        private Font m_MainFont;
        private Font m_CueFont;
        private Font m_SmallFont;

        // Borders
        private Pen m_BorderPen;
        
        // Critical Bitmaps
        private Bitmap m_TimeLine;
        /// <summary>
        /// One bitmap per track, each m_Width wide and as tall as the matching m_TrackHeights
        /// entry.
        /// </summary>
        private Bitmap[] m_Tracks;
        private Bitmap m_Effects;
        /// <summary>
        /// A single surface as tall as the whole track area, allocated whenever InitGraphics gets a
        /// non-null track list.
        /// </summary>
        private Bitmap m_FullTrack;

        // Button and mute panels
        private Bitmap m_Buttons;
        /// <summary>
        /// m_Buttons and m_Mute are exposed as LeftPanel and RightPanel; each is reallocated only
        /// when both its width and height passed to InitGraphics are positive.
        /// </summary>
        private Bitmap m_Mute;

        // Debug
        private Bitmap m_Debug;
        
        // Icons for track header
        private Bitmap[] m_Icons;
        /// <summary>
        /// Button hit areas in track-header coordinates; GetButtonRect shifts them vertically by a
        /// caller offset.
        /// </summary>
        private Rectangle[] m_IconRects;
        /// <summary>
        /// Half the icon bitmap size plus m_IconOffset, so each button is the shown icon plus
        /// padding.
        /// </summary>
        private int m_IconButtonWidth;
        private int m_IconButtonHeight;
        /// <summary>
        /// Total padding around an icon inside its button, split evenly on both sides by
        /// GetIconRectFromButtonRect.
        /// </summary>
        private int m_IconOffset = 4;

        #endregion

        #region constructors

        /// <summary>
        /// Every font, icon and color is created here outside any try block, so a failure such as a
        /// missing embedded icon resource propagates to the caller.
        /// </summary>
        public TleGraphics() {
            m_MainFont = new Font("Arial", 8);
            m_CueFont = new Font("Arial", 6);
            m_SmallFont = new Font("Arial", 7);
            // Only sets the value exposed by SmallGradInterval; nothing else in this class reads
            // it.
            m_SmallGradInterval = 10;

            // Jagged array indexed first by bitmap kind, then by color slot; entries stay null
            // until CreateLibraryBitmaps fills them.
            m_LibraryBitmaps = new Bitmap[(int)LibraryBitmapTypes.Count][];
            for (int i = 0; i < (int)LibraryBitmapTypes.Count; i++) {
                m_LibraryBitmaps[i] = new Bitmap[m_ColorCount];
            }
            // Each slot starts with a default TleUserColor; callers can replace the whole array
            // through UserColors before building library bitmaps.
            m_UserColors = new TleUserColor[m_ColorCount];
            for (int i = 0; i < m_ColorCount; i++) {
                m_UserColors[i] = new TleUserColor();
            }

            // Dark gray pen exposed as BorderPen and disposed in Dispose.
            m_BorderPen = new Pen(Color.FromArgb(64, 64, 64));

            // The Bitmap(Type, string) constructor reads a manifest resource scoped to this type's
            // namespace.
            m_Icons = new Bitmap[5];
            m_Icons[0] = new Bitmap(GetType(), @"icons._mute.bmp");
            m_Icons[1] = new Bitmap(GetType(), @"icons._unmute.bmp");
            m_Icons[2] = new Bitmap(GetType(), @"icons._zoom.bmp");
            m_Icons[3] = new Bitmap(GetType(), @"icons._vol.bmp");
            m_Icons[4] = new Bitmap(GetType(), @"icons._zoom2.bmp");
            // Button size comes from icon 0 only: a 24x24 icon gives 12 + 4 = 16 by 16, and all
            // five buttons use that size.
            m_IconButtonWidth = (m_Icons[0].Width / 2) + m_IconOffset;
            m_IconButtonHeight = (m_Icons[0].Height / 2) + m_IconOffset;
            m_IconRects = new Rectangle[5];
            // Buttons are laid out left to right as volume at x 4, zoom at width + 5 and mute at
            // 2*width + 6; with 16-pixel buttons that is x 4, 21 and 38. All share y = height + 2
            // - height/2, which is 10 for height 16.
            m_IconRects[0] = new Rectangle((m_IconButtonWidth * 2) + 4 + 2, m_IconButtonHeight + 2 - (m_IconButtonHeight / 2), m_IconButtonWidth, m_IconButtonHeight);
            // Mute and unmute share one rectangle, so both resolve to the same hit area.
            m_IconRects[1] = new Rectangle((m_IconButtonWidth * 2) + 4 + 2, m_IconButtonHeight + 2 - (m_IconButtonHeight / 2), m_IconButtonWidth, m_IconButtonHeight);
            m_IconRects[2] = new Rectangle(m_IconButtonWidth + 4 + 1, m_IconButtonHeight + 2 - (m_IconButtonHeight/ 2), m_IconButtonWidth, m_IconButtonHeight);
            m_IconRects[3] = new Rectangle(4, m_IconButtonHeight + 2 - (m_IconButtonHeight / 2), m_IconButtonWidth, m_IconButtonHeight);
        }
        
        #endregion

        #region properties 

        public int RoundSize { get { return m_RoundSize; } }
        public int ColorCount { get { return m_ColorCount; } }
        public int SelVerticalOffset { get { return m_SelVerticalOffset; } }

        public Bitmap[][] LibraryBitmaps { get { return m_LibraryBitmaps; } }
        public Bitmap LibraryBitmapTimeLine { get { return m_LibraryBitmapTimeLine; } }
        public Bitmap LibraryBitmapTransitionSelect { get { return m_LibraryBitmapTransitionSelect; } }

        public TleUserColor[] UserColors { get { return m_UserColors; } set { m_UserColors = value; } }
        
        public int TLHeight { get { return m_TLHeight; } }
        public int[] TrackHeights { get { return m_TrackHeights; } }
        /// <summary>
        /// The lower zone is the selection-box zone under the tracks, and the upper zone is the
        /// now-line drag zone above them; the names differ from the fields they read.
        /// </summary>
        public int SelectionBoxZoneLowerHeight { get { return m_SelectionBoxZoneHeight; } }
        public int SelectionBoxZoneUpperHeight { get { return m_NowLineDragZoneHeight; } }
        public int TrackAreaStart { get { return m_TrackAreaStart; } }
        public int TrackAreaHeight { get { return m_TrackAreaHeight; } }

        public int Width { get { return m_Width; } }
        public int TotalHeight { get { return m_TotalHeight; } }
        public int SmallGradInterval { get { return m_SmallGradInterval; } }

        public Font MainFont { get { return m_MainFont; } set { m_MainFont = value; } }
        public Font CueFont { get { return m_CueFont; } set { m_CueFont = value; } }
        public Font SmallFont { get { return m_SmallFont; } set { m_SmallFont = value; } }

        /// <summary>
        /// A timeline with fewer than four tracks uses the 8-point main font, and four or more
        /// tracks use the 7-point small font. Before InitGraphics m_Tracks is null, so the Length
        /// read throws and the getter returns null.
        /// </summary>
        public Font BlockFont { 
            get {
                try {
                    if (m_Tracks.Length < 4)
                        return m_MainFont;
                    else
                        return m_SmallFont;
                }
                catch {
                    return null;
                }
            } 
        }

        public Pen BorderPen { get { return m_BorderPen; } }

        public Bitmap TimeLine { get { return (m_TimeLine); } set { m_TimeLine = value; } }
        public Bitmap[] Tracks { get { return (m_Tracks); } set { m_Tracks = value; } }
        public Bitmap Effects { get { return (m_Effects); } set { m_Effects = value; } }
        public Bitmap FullTrack { get { return (m_FullTrack); } set { m_FullTrack = value; } }
        public Bitmap LeftPanel { get { return (m_Buttons); } set { m_Buttons = value; } }
        public Bitmap RightPanel { get { return (m_Mute); } set { m_Mute = value; } }
        public Bitmap Debug { get { return (m_Debug); } set { m_Debug = value; } }

        public Bitmap[] Icons { get { return m_Icons; } }
        public int IconButtonWidth { get { return m_IconButtonWidth; } }
        public int IconButtonHeight { get { return m_IconButtonHeight; } }

        #endregion

        #region public Functions

        /// <summary>
        /// Dispose all allocated memory for the library bitmaps
        /// </summary>
        public void Dispose() {
            // Fonts, icons, surfaces, library bitmaps, user colors and the border pen are released
            // in that order. The first exception stops the remaining disposals and is only logged.
            try {
                m_MainFont.Dispose();
                m_CueFont.Dispose();
                m_SmallFont.Dispose();
                // Icons are disposed through ReplaceBitmap, and the array entries keep their
                // references.
                foreach (Bitmap icon in m_Icons)
                    ReplaceBitmap(icon, null);
                if (m_Tracks != null)
                    foreach (Bitmap track in m_Tracks)
                        ReplaceBitmap(track, null);
                // Assigning the ReplaceBitmap result sets each surface field to null, so later
                // code sees no bitmap rather than a disposed one.
                m_TimeLine = ReplaceBitmap(m_TimeLine, null);
                m_Effects = ReplaceBitmap(m_Effects, null);
                m_FullTrack = ReplaceBitmap(m_FullTrack, null);
                m_Buttons = ReplaceBitmap(m_Buttons, null);
                m_Mute = ReplaceBitmap(m_Mute, null);
                m_Debug = ReplaceBitmap(m_Debug, null);

                // Library bitmaps are disposed without null checks, so every slot must have been
                // built by CreateLibraryBitmaps.
                for(int i = 0; i < (int)LibraryBitmapTypes.Count; i++){
                    for(int j = 0; j < m_LibraryBitmaps[i].Length; j++)
                        m_LibraryBitmaps[i][j].Dispose();
                }
                for (int i = 0; i < m_ColorCount; i++)
                    m_UserColors[i].Dispose();

                m_BorderPen.Dispose();
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Disposes the old bitmap unless it is the new one, and returns the new one
        /// </summary>
        private static Bitmap ReplaceBitmap(Bitmap _old, Bitmap _new) {
            // The comparison is by reference: passing the same bitmap as old and new leaves it
            // alive. The pattern field = ReplaceBitmap(field, new Bitmap(...)) keeps at most one
            // live bitmap per field.
            if (_old != null && _old != _new)
                _old.Dispose();
            return _new;
        }

        /// <summary>
        /// This initializes the graphics objects and screen bitmaps required 
        /// by the rest of the software
        /// </summary>
        public void InitGraphics(List<TleTrack> _trackList, int _width, int _height, int _bWidth, int _bHeight, int _mWidth, int _mHeight, int _SelectionBoxZoneHeight, int _NowLineDragZoneHeight, int _TLHeight, int[] _trackHeightRatios) {

            // Sizing works in three steps. It takes the zone heights, splits the remaining height
            // among tracks, and then widens the selection zone until the track area equals the sum
            // of the rounded-down track heights. A null track list counts as zero tracks.
            int nTracks = 0;
            try {

                // measure 
                if (_trackList == null)
                    nTracks = 0;
                else
                    nTracks = _trackList.Count;

                

                // these variables depend on the user's desired configuration of the timeline 
                m_SelectionBoxZoneHeight = _SelectionBoxZoneHeight;
                m_NowLineDragZoneHeight = _NowLineDragZoneHeight;
                m_TLHeight = _TLHeight;

                // Old track bitmaps are disposed before the array is replaced, because the new
                // array drops the only references to them.
                if (m_Tracks != null)
                    foreach (Bitmap track in m_Tracks)
                        ReplaceBitmap(track, null);
                // Both arrays are recreated with the new track count, so indices from an earlier
                // layout are not valid afterwards.
                m_Tracks = new Bitmap[nTracks];
                m_TrackHeights = new int[nTracks];
                m_Width = _width;

                // With a zero timeline height the previous timeline bitmap is kept, and it may be
                // null on a first call.
                if (m_TLHeight > 0)
                    m_TimeLine = ReplaceBitmap(m_TimeLine, new Bitmap(m_Width, m_TLHeight));
                // The effects and debug surfaces always cover the full control size.
                m_Effects = ReplaceBitmap(m_Effects, new Bitmap(_width, _height));

                if(_bWidth > 0 && _bHeight > 0)
                    m_Buttons = ReplaceBitmap(m_Buttons, new Bitmap(_bWidth, _bHeight));
                if(_mWidth > 0 && _mHeight > 0)
                    m_Mute = ReplaceBitmap(m_Mute, new Bitmap(_mWidth, _mHeight));
                
                m_Debug = ReplaceBitmap(m_Debug, new Bitmap(_width, _height));

                // With no tracks m_TrackAreaStart is not updated, so it keeps its previous value,
                // which is 0 on a first call.
                if (nTracks == 0) {
                    m_TotalHeight = 10;
                    m_TrackAreaHeight = 0;
                }
                else {
                    // adjust for squishing of tracks
                    m_TrackAreaHeight = _height - m_TLHeight - m_SelectionBoxZoneHeight - m_NowLineDragZoneHeight;
                    for (int i = 0; i < nTracks; i++) {
                        // Each track gets area * ratio / sum, rounded down, and ratio i belongs to
                        // track i, so the array needs at least nTracks entries. With ratios
                        // {1,2,1} and area 241 the heights are 60, 120 and 60, which sum to 240. A
                        // zero ratio sum divides by zero, and the exception is logged.
                        if (_trackHeightRatios != null) {

                            int nTrackTotalRatios = 0;
                            foreach (int h in _trackHeightRatios)
                                nTrackTotalRatios += h;

                            m_TrackHeights[i] = ((m_TrackAreaHeight)  * (_trackHeightRatios[i])) / nTrackTotalRatios;
                        }
                        else
                            m_TrackHeights[i] = (m_TrackAreaHeight) / nTracks;
                    }
                    // The sum of track heights is fixed from here on; only the zone sizes change
                    // below.
                    int totalTrackHeight = 0;
                    foreach (int h in m_TrackHeights)
                        totalTrackHeight += h;
                    // Each pass moves one pixel from the track area to the selection zone until
                    // both match. In the example above, area 241 with sum 240 gives a selection
                    // zone of 11 and an area of 240, so the tracks fill the area exactly.
                    while (totalTrackHeight < m_TrackAreaHeight) {
                        m_SelectionBoxZoneHeight++;
                        m_TrackAreaHeight = _height - m_TLHeight - m_SelectionBoxZoneHeight - m_NowLineDragZoneHeight;

                    }
                    // The total height is the full control height whenever tracks exist, and the
                    // fixed value 10 when none exist.
                    m_TotalHeight = _height;
                    m_TrackAreaStart = m_TLHeight + m_NowLineDragZoneHeight;
                    for (int i = 0; i < nTracks; i++) {
                        // A zero track height makes the Bitmap constructor throw. The exception is
                        // logged and no later bitmap in this call is allocated.
                        m_Tracks[i] = new Bitmap(m_Width, m_TrackHeights[i]);
                    }
                }
                // The full-track surface is as tall as the track area. With an empty list that
                // height is 0, the Bitmap constructor throws before ReplaceBitmap runs, and the
                // old surface is kept.
                if (_trackList != null) {
                    int fullTrackHeight = 0;
                    m_FullTrack = ReplaceBitmap(m_FullTrack, new Bitmap(m_Width, m_TrackAreaHeight - fullTrackHeight));
                }
            }
            catch (Exception e) {
                // Failures are logged but not rethrown, so the fields can be left partly updated.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This creates all library bitmaps used by the track control
        /// </summary>
        public void CreateLibraryBitmaps(Color _backColor) {

            // One Graphics, brush and pen variable is reused for every bitmap. Each is disposed
            // before it is reassigned, and the finally block disposes the last ones. All block
            // bitmaps use the first track's height, or 10 when no tracks exist.
            Graphics g = null;
            Brush brush = null;
            Pen pen = null;
            Color backColor, foreColor;
            int trackHeight1 = 10;

            try {
                if (m_TrackHeights != null && m_TrackHeights.Length > 0)
                    trackHeight1 = m_TrackHeights[0];

                // The gray-to-white gradient runs over the first track's height rather than the
                // timeline height; with the default tile wrap mode it repeats past that length.
                if (m_TLHeight > 0) {
                    m_LibraryBitmapTimeLine = ReplaceBitmap(m_LibraryBitmapTimeLine, new Bitmap(m_Width, m_TLHeight));
                    g = Graphics.FromImage(m_LibraryBitmapTimeLine);
                    brush = new LinearGradientBrush(new Point(0, 0), new Point(0, trackHeight1), Color.Gray, Color.White);

                    g.FillRectangle(brush, 0, 0, m_LibraryBitmapTimeLine.Width, m_LibraryBitmapTimeLine.Height);
                }

                // One pixel wider than m_SelWidth, so the right border line drawn at x =
                // m_SelWidth stays inside the bitmap.
                m_LibraryBitmapTransitionSelect = ReplaceBitmap(m_LibraryBitmapTransitionSelect, new Bitmap(m_SelWidth + 1, trackHeight1));
                if(brush != null) brush.Dispose();
                // A horizontal yellow-to-goldenrod gradient shared by the caps and the body of the
                // marker.
                brush = new LinearGradientBrush(new Point(0, 0), new Point(m_SelWidth, 0), Color.Yellow, Color.DarkGoldenrod);
                if(g != null) g.Dispose();
                g = Graphics.FromImage(m_LibraryBitmapTransitionSelect);
                // The background is transparent, so only the capsule shape is visible when the
                // bitmap is drawn over a track.
                g.Clear(Color.Transparent);
                // The two quarter pies form the upper half of an ellipse in a rectangle that
                // starts m_SelVerticalOffset down. With offset 4 and cap height 8 the ellipse
                // spans y 4 to 12, with its centre at 8.
                g.FillPie(brush, new Rectangle(0, m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 180, 90);
                g.DrawArc(Pens.Black, new Rectangle(0, m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 180, 90);
                g.FillPie(brush, new Rectangle(0, m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 270, 90);
                g.DrawArc(Pens.Black, new Rectangle(0, m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 270, 90);

                // The bottom cap's rectangle starts at H - 2*cap - offset. For H = 40 that is 40 -
                // 16 - 4 = 20, so its lower half runs from y 24 to 28.
                g.FillPie(brush, new Rectangle(0, m_LibraryBitmapTransitionSelect.Height - (m_SelRoundHeight * 2) - m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 0, 90);
                g.DrawArc(Pens.Black, new Rectangle(0, m_LibraryBitmapTransitionSelect.Height - (m_SelRoundHeight * 2) - m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 0, 90);
                g.FillPie(brush, new Rectangle(0, m_LibraryBitmapTransitionSelect.Height - (m_SelRoundHeight * 2) - m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 90, 90);
                g.DrawArc(Pens.Black, new Rectangle(0, m_LibraryBitmapTransitionSelect.Height - (m_SelRoundHeight * 2) - m_SelVerticalOffset, m_SelWidth, m_SelRoundHeight), 90, 90);                               
                
                // The body runs from offset + cap/2 with height H - 2*offset - 2*cap. For H = 40
                // that is y 8 to 24, joining the centres of both caps.
                g.FillRectangle(brush, new Rectangle(0, m_SelVerticalOffset + (m_SelRoundHeight / 2), m_SelWidth, m_LibraryBitmapTransitionSelect.Height - (2 * m_SelVerticalOffset) - (2 * m_SelRoundHeight)));
                
                // The side borders span the same y 8 to 24 range as the body, closing the outline
                // between the cap arcs.
                g.DrawLine(Pens.Black, 0, m_SelVerticalOffset + (m_SelRoundHeight / 2), 0, m_LibraryBitmapTransitionSelect.Height - m_SelVerticalOffset - m_SelRoundHeight - (m_SelRoundHeight / 2));
                g.DrawLine(Pens.Black, m_SelWidth, m_SelVerticalOffset + (m_SelRoundHeight / 2), m_SelWidth, m_LibraryBitmapTransitionSelect.Height - m_SelVerticalOffset - m_SelRoundHeight - (m_SelRoundHeight / 2));
                
                // A null color slot skips building that slot's bitmaps, so they keep their
                // previous value or stay null.
                for (int i = 0; i < m_ColorCount; i++) {
                    if (m_UserColors[i] != null) {

                        backColor = m_UserColors[i].BackColor;
                        foreColor = m_UserColors[i].ForeColor;

                        if(brush != null) brush.Dispose();
                        // One vertical gradient between the slot's fore and back colors fills
                        // every block kind for this slot.
                        brush = new LinearGradientBrush(
                            new Rectangle(0,
                                0,
                                m_Width + (m_RoundSize * 2),
                                trackHeight1),
                            foreColor,
                            backColor,
                            270);
                        if(pen != null) pen.Dispose();
                        pen = new Pen(brush);

                        // The left cap is m_RoundSize wide. Its arc rectangles are twice that
                        // width and a quarter of the height tall, so each corner curve spans the
                        // full bitmap width. With H = 40 the top arc covers y 0 to 10, the body y
                        // 5 to 35 and the bottom arc y 30 to 40.
                        m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i] = ReplaceBitmap(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i], new Bitmap(m_RoundSize, trackHeight1));
                        if(g != null) g.Dispose();
                        g = Graphics.FromImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i]);

                        g.Clear(_backColor);
                        // Below 4 pixels the height / 4 would be 0, so the fill uses a
                        // 1-pixel-tall rectangle instead.
                        if (m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height >= 4)
                            g.FillPie(brush, new Rectangle(0, 0, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width * 2, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 4), 180, 90);
                        else
                            g.FillPie(brush, new Rectangle(0, 0, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width * 2, 1), 180, 90);

                        g.DrawArc(Pens.Black, new Rectangle(0, 0, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width * 2, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height/ 4), 180, 90);
                        g.FillRectangle(brush, new Rectangle(0, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 8, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width, (6 * m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 8)));
                        g.DrawLine(Pens.Black, new Point(0, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 8), new Point(0, (7 * m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 8)));
                        g.FillPie(brush, new Rectangle(0, (3 * m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 4), m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width * 2, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 4), 90, 90);
                        g.DrawArc(Pens.Black, new Rectangle(0, (3 * m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 4), m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width * 2, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height / 4), 90, 90);

                        // The right cap is a copy of the left one, flipped horizontally so its
                        // rounded side faces right.
                        m_LibraryBitmaps[(int)LibraryBitmapTypes.RightBlock][i] = ReplaceBitmap(m_LibraryBitmaps[(int)LibraryBitmapTypes.RightBlock][i], new Bitmap(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height));
                        if(g != null) g.Dispose();
                        g = Graphics.FromImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.RightBlock][i]);

                        g.Clear(_backColor);
                        g.DrawImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i], 0, 0);
                        m_LibraryBitmaps[(int)LibraryBitmapTypes.RightBlock][i].RotateFlip(RotateFlipType.RotateNoneFlipX);

                        // The middle piece is a quarter of the control width, with the same
                        // gradient and black top and bottom edges. The top edge covers only the
                        // first quarter of that width.
                        m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i] = ReplaceBitmap(m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i], new Bitmap(m_Width / 4, trackHeight1));
                        if(g != null) g.Dispose();
                        g = Graphics.FromImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i]);

                        g.Clear(_backColor);
                        g.FillRectangle(brush, new Rectangle(0, 0, m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i].Width, m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i].Height));
                        g.DrawLine(Pens.Black, new Point(0, 0), new Point(m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i].Width / 4 - 1, 0));
                        g.DrawLine(Pens.Black, new Point(0, m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i].Height - 1), new Point(m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i].Width, m_LibraryBitmaps[(int)LibraryBitmapTypes.GradientBlock][i].Height - 1));

                        // A left cap and a right cap placed side by side, giving a block 2 *
                        // m_RoundSize wide with no middle section.
                        m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftRightBlock][i] = ReplaceBitmap(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftRightBlock][i], new Bitmap(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width + m_LibraryBitmaps[(int)LibraryBitmapTypes.RightBlock][i].Width, m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Height));
                        if(g != null) g.Dispose();
                        g = Graphics.FromImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftRightBlock][i]);

                        g.Clear(_backColor);
                        g.DrawImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i], 0, 0);
                        g.DrawImage(m_LibraryBitmaps[(int)LibraryBitmapTypes.RightBlock][i], m_LibraryBitmaps[(int)LibraryBitmapTypes.LeftBlock][i].Width, 0);
                    }
                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally {
                // Only the objects still held at exit are disposed here; earlier ones were
                // disposed when their variable was reassigned.
                if (g != null)
                    g.Dispose();
                if (brush != null)
                    brush.Dispose();
                if (pen != null)
                    pen.Dispose();
            }
        }

        /// <summary>
        /// This function simply tells if a point is inside a rectangle
        /// </summary>
        public bool IsPointInRect(Point _p, Rectangle _r) {
            // The comparisons are strict, so points on any edge count as outside. For a rectangle
            // (0,0,10,10), the point (5,5) is inside while (0,5) and (10,5) are not, unlike
            // Rectangle.Contains, which includes the left and top edges.
            try {
                return (_p.X > _r.Left && _p.X < _r.Right && _p.Y > _r.Top && _p.Y < _r.Bottom);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Returns a rectangular area representing the clickable button in the main window
        /// </summary>
        public Rectangle GetButtonRect(TimeLineIcons _icon, int _offset) {
            // The icon value is cast to an index into m_IconRects, and the result is that
            // rectangle moved down by _offset. This method has no try block, so a bad index throws
            // to the caller.
            return new Rectangle(m_IconRects[(int)_icon].X, m_IconRects[(int)_icon].Y + _offset, m_IconRects[(int)_icon].Width, m_IconRects[(int)_icon].Height);
        }

        /// <summary>
        /// Scales down an icon rect
        /// </summary>
        public Rectangle GetIconRectFromButtonRect(Rectangle _r) {
            // The rectangle is inset by half of m_IconOffset on each side and takes the fixed
            // button size minus m_IconOffset, so _r's own size is ignored. A 16x16 button at
            // (4,10) yields a 12x12 icon at (6,12), which is half the size of a 24x24 bitmap.
            return new Rectangle(_r.X + (m_IconOffset/2), _r.Y + (m_IconOffset/2), m_IconButtonWidth - m_IconOffset, m_IconButtonHeight - m_IconOffset);
        }

        /// <summary>
        /// This functions works out which track is beneath a y value from the TimeLineControl
        /// </summary>
        public int GetTrackOriginFromY(int _y) {
            // The y value is clamped to the last pixel and made relative to the track area, then
            // heights are summed until the sum passes it; the result is that track's top y in
            // control coordinates. With start 50 and heights 60, 120, 60, a y of 150 gives 100,
            // which falls in the second track, so the method returns 180 - 120 + 50 = 110. A y
            // above the track area returns the first track's origin. A y past every track, or a
            // call before InitGraphics, returns -1.
            try {
                if (_y > m_TotalHeight - 1) _y = m_TotalHeight - 1;
                int myY = _y - m_TrackAreaStart;

                int checkY = 0;
                for (int i = 0; i < m_TrackHeights.Length; i++) {
                    checkY += m_TrackHeights[i];
                    if (myY < checkY) {
                        return checkY - m_TrackHeights[i] + m_TrackAreaStart;
                    }
                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return -1;
        }

        /// <summary>
        /// This functions works out the origin y value of a track
        /// </summary>
        public int GetTrackOriginFromTrack(int _track) {
            try {
                // The result is the heights of all earlier tracks plus the track-area start. With
                // start 50 and heights 60, 120, 60, track 2 gives 60 + 120 + 50 = 230. An index
                // past the last track returns -1, and a negative index returns the track-area
                // start.
                if (_track > m_Tracks.Length - 1) return -1;
                int checkY = 0;
                for (int i = 0; i < _track; i++) {
                    checkY += m_TrackHeights[i];
                }
                return checkY + m_TrackAreaStart;
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return -1;
        }

        /// <summary>
        /// This function is used to clear the surface of graphics objects
        /// </summary>
        public void Clear(Graphics _g, Color _back, Rectangle _rect) {
            // The brush is created and disposed on each call, so nothing is cached between calls.
            using (Brush brush = new SolidBrush(_back)) {
                _g.FillRectangle(brush, _rect);
            }
        }

        /// <summary>
        /// This function is used to clear the surface of graphics objects
        /// </summary>
        public void Clear(Graphics _g, Color _back, Color _grad, Rectangle _rect, System.Drawing.Drawing2D.LinearGradientMode _gradmode) {
            // The gradient is sized to _rect, so it runs exactly across the filled area in the
            // chosen direction.
            using (Brush brush = new LinearGradientBrush(_rect, _back, _grad, _gradmode)) {
                _g.FillRectangle(brush, _rect);
            }
        }

        /// <summary>
        /// This function draws a rounded block at a given place
        /// </summary>
        public void DrawRoundedBlock(Graphics _g, Brush _brush, Pen _pen, int _x, int _y, int _width, int _height) {
            // The outline is built at the origin and then moved to (_x, _y) with a translation
            // matrix, so the arc and line coordinates stay relative to the block.
            GraphicsPath path = null;
            Matrix matrix = null;
            try {
                path = new GraphicsPath(FillMode.Winding);
                
                matrix = new Matrix();

                // Corners are rounded only when the block is wider than twice m_SelRoundHeight (16
                // pixels); narrower blocks are plain rectangles. Each corner is a quarter ellipse
                // m_SelRoundHeight wide and height/8 tall. For 100 by 40, the top edge runs from x
                // 8 to 92 and the sides from y 5 to 35.
                if (_width > m_SelRoundHeight * 2) {
                    path.AddArc(new Rectangle(0, 0, m_SelRoundHeight * 2, _height / 4), 180, 90);
                    path.AddLine(new Point(m_SelRoundHeight, 0), new Point(_width - m_SelRoundHeight, 0));
                    path.AddArc(new Rectangle(_width - (m_SelRoundHeight * 2), 0, m_SelRoundHeight * 2, _height / 4), 270, 90);
                    path.AddLine(new Point(_width, _height / 8), new Point(_width, (7 * _height )/ 8));
                    path.AddArc(new Rectangle(_width - (m_SelRoundHeight * 2), 3 * _height / 4, m_SelRoundHeight * 2, _height / 4), 0, 90);
                    path.AddLine(new Point(_width - m_SelRoundHeight, _height), new Point( m_SelRoundHeight, _height));
                    path.AddArc(new Rectangle(0, 3 * _height/ 4, m_SelRoundHeight * 2, _height / 4), 90, 90);
                    path.AddLine(new Point(0, _height / 8), new Point(0, (7 * _height) / 8));                    
                }
                else {
                    path.AddRectangle(new Rectangle(0, 0, _width, _height));
                }
                path.CloseFigure();

                matrix.Translate(_x, _y);
                path.Transform(matrix);                

                // A null brush draws the outline with _pen. Otherwise the path is only filled and
                // _pen is ignored.
                if(_brush == null)
                    _g.DrawPath(_pen, path);
                else
                    _g.FillPath(_brush, path);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally {
                if (matrix != null)
                    matrix.Dispose();
                if (path != null)
                    path.Dispose();
            }
        }

        /// <summary>
        /// This function draws a rounded block at a given place
        /// </summary>
        public void DrawRoundedBlock(Graphics _g, Brush _brush, Pen _pen, Rectangle _rect) {
            try {
                // This overload is the rectangle form of the call above and passes its four values
                // through unchanged.
                DrawRoundedBlock(_g, _brush, _pen, _rect.X, _rect.Y, _rect.Width, _rect.Height );

            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg) {
            // A null timecode draws nothing, and the timecode is not otherwise read. The red
            // triangle is 16 pixels wide, with its tip at y 1 and its base 2 pixels above the
            // timeline bottom. The label is centred on xCue and sits just above the base.
            Point[] cue = new Point[3];

            try {
                if (_tc != null) {
                    cue[0] = new Point(xCue, 1);
                    cue[1] = new Point(xCue - 8, m_TimeLine.Height - 2);
                    cue[2] = new Point(xCue + 8, m_TimeLine.Height - 2);

                    _g.FillPolygon(Brushes.Red, cue);
                    _g.DrawPolygon(Pens.Black, cue);

                    SizeF size = _g.MeasureString(_msg, m_CueFont);
                    _g.DrawString(_msg, m_CueFont, Brushes.White, new Point(xCue - (int)size.Width / 2, m_TimeLine.Height - 2 - (int)size.Height));
                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg, System.Drawing.Color _col) {
            try { 
                // This overload draws the flat-bottomed shape, filling it with the single color
                // _col.
                DrawMarker(_g, _tc, xCue, _msg, _col, false); 
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg, System.Drawing.Color _col, Boolean _triangle) {
            try {
                // Passing timeline height - 2 as the slope puts the shoulders at y 2, so the shape
                // is nearly a downward triangle. A slope of 7 instead gives a block with a pointed
                // tip 6 pixels tall. Both gradient ends use _col, so the fill is a solid color.
                if (_triangle) {
                    DrawMarker(_g, _tc, xCue, 1, m_TimeLine.Height - 2, _msg, m_CueFont, _col, _col);
                }
                else {
                    DrawMarker(_g, _tc, xCue, 1, 7, _msg, m_CueFont, _col, _col);
                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, Pen _pen) {
            try {
                // This pen-only form draws just the outline, with no fill or label.
                DrawMarker(_g, _tc, xCue, _pen, false);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, Pen _pen, Boolean _triangle) {
            try {
                if (_triangle) {
                    // The empty label, null font and empty colors are never read, because a
                    // non-null pen makes the core routine skip filling and text.
                    DrawMarker(_g, _tc, xCue, 1, m_TimeLine.Height - 2, "", null, Color.Empty, Color.Empty, _pen);
                }
                else {
                    DrawMarker(_g, _tc, xCue, 1, 7, "", null, Color.Empty, Color.Empty, _pen);
                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg, System.Drawing.Color _from, System.Drawing.Color _to) {
            try {
                // This overload keeps the flat-bottomed shape (slope 7) but fills it with a
                // gradient from _from at the top to _to at the tip.
                DrawMarker(_g, _tc, xCue, 1, 7, _msg, m_CueFont, _from, _to, null);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws the static cue marker point
        /// </summary>
        public void DrawMarker(Graphics _g, TimeCode _tc, int xCue, int _yStart, int _ySlope, string _msg, Font _font, System.Drawing.Color _from, System.Drawing.Color _to) {
            try {
                DrawMarker(_g, _tc, xCue, _yStart, _ySlope, _msg, _font, _from, _to, null);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// private function to draw markers 
        /// </summary>
        private void DrawMarker(Graphics _g, TimeCode _tc, int xCue, int _yStart, int _ySlope, string _msg, Font _font, System.Drawing.Color _from, System.Drawing.Color _to, Pen _pen) {
            // The five points go top-left, top-right, right shoulder, bottom tip and left
            // shoulder, all 8 pixels either side of xCue. The shoulders sit _ySlope above the
            // timeline bottom, and the tip is on its last row.
            Point[] cue = new Point[5];
            int strLength;
            Brush textColor = Brushes.Black;

            try {
                if (_tc != null) {
                    cue[0] = new Point(xCue - 8, _yStart);
                    cue[1] = new Point(xCue + 8, _yStart);
                    cue[2] = new Point(xCue + 8, m_TimeLine.Height - _ySlope);
                    cue[3] = new Point(xCue, m_TimeLine.Height - 1);
                    cue[4] = new Point(xCue - 8, m_TimeLine.Height - _ySlope);

                    // A pen means outline only: no gradient fill and no label are drawn.
                    if (_pen != null) {
                        _g.DrawPolygon(_pen, cue);
                    }
                    else {
                        // The gradient is vertical, from _yStart down to the tip, so the shape's
                        // colors run from top to bottom.
                        using (LinearGradientBrush brush1 = new LinearGradientBrush(new Point(0, _yStart), new Point(0, m_TimeLine.Height - 1), _from, _to)) {
                            _g.FillPolygon(brush1, cue);
                            _g.DrawPolygon(Pens.Black, cue);
                        }
                        strLength = (int)(_g.MeasureString(_msg, _font).Width);
                        // Text color depends on the mean of the six RGB channels of both ends. A
                        // white-to-black marker averages 127.5, which is not above 128, so it gets
                        // white text.
                        if ((_from.R + _from.G + _from.B + _to.R + _to.G + _to.B) / 6f > 128f) {
                            textColor = Brushes.Black;
                        }
                        else {
                            textColor = Brushes.White;
                        }
                        // The label is centred horizontally on xCue, with its top edge at _yStart.
                        _g.DrawString(_msg, _font, textColor, new Point(xCue - strLength / 2, _yStart));
                    }

                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Count is a sentinel, not a bitmap kind; its value (4) sizes the first dimension of
        /// m_LibraryBitmaps and bounds the loops over it.
        /// </summary>
        public enum LibraryBitmapTypes { LeftBlock, RightBlock, LeftRightBlock, GradientBlock, Count };
        /// <summary>
        /// These nine names match the nine slots given by m_ColorCount.
        /// </summary>
        public enum LibraryColors { AudioBlock, VideoBlock, RedBlock, FastVideoBlock, FastAudioBlock, SlowVideoBlock, SlowAudioBlock, UncommitedVideoBlock, UncommitedAudioBlock };

        /// <summary>
        /// This function draws a dot onto the graphics object 
        /// </summary>
        public void DrawDot(Graphics _g, int _halfSize, float _x, float _y, Brush _brush, HorizontalAlign _hAlign, VerticalAlignment _vAlign) {
            // The dot's diameter is twice _halfSize. Center centres it on the point, Left places
            // it entirely left of the point, and Top places it entirely above; any other value
            // leaves the dot right of or below the point. For example, _halfSize 3 centred at
            // (10,10) draws a 6x6 ellipse at (7,7).
            try {
                int fullSize = _halfSize + _halfSize;
                int alignX = 0;
                int alignY = 0;

                if (_hAlign == HorizontalAlign.Center) //centre
                    alignX = -_halfSize; 
                else if (_hAlign == HorizontalAlign.Left) //left
                    alignX = -fullSize; 
                else if (_hAlign == HorizontalAlign.Right) //right
                    alignX = 0;

                if (_vAlign == VerticalAlignment.Center) //centre
                    alignY = -_halfSize; 
                else if (_vAlign == VerticalAlignment.Top) //top
                    alignY = -fullSize; 
                else if (_vAlign == VerticalAlignment.Bottom) //bottom
                    alignY = 0;

                // A null brush draws a white dot with a black outline; a given brush fills the dot
                // with no outline.
                if (_brush == null) {
                    _g.FillEllipse(Brushes.White, _x + alignX, _y + alignY, fullSize, fullSize);
                    _g.DrawEllipse(Pens.Black, _x + alignX, _y + alignY, fullSize, fullSize);
                }
                else {
                    _g.FillEllipse(_brush, _x + alignX, _y + alignY, fullSize, fullSize);
                }
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws a dot onto the graphics object 
        /// </summary>
        public void DrawDot(Graphics _g, int _halfSize, float _x, float _y) {
             try {
                // This overload draws the default white, black-outlined dot centred on the point.
                DrawDot(_g, _halfSize, _x, _y, null, HorizontalAlign.Center, VerticalAlignment.Center);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function draws a dot onto the graphics object 
        /// </summary>
        public void DrawDot(Graphics _g, int _halfSize, float _x, float _y, Brush _brush) {
            try {
                // This overload centres the dot on the point and fills it with the given brush, or
                // draws the default dot when the brush is null.
                DrawDot(_g, _halfSize, _x, _y, _brush, HorizontalAlign.Center, VerticalAlignment.Center);
            }
            catch (Exception e) {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        public enum TleMarkerType { TRIANGLE, INVERTED_TRIANGLE, INVERTED_SQUARE_PENTAGON };
    }
}
