/*
 * Builds, caches and hands out the bitmaps the timeline editor draws with: rounded,
 * gradient-filled block pieces for each of the COLORCOUNT user colors at each requested block
 * size, plus small status, checkbox, tree-node, button, group and record-control icons. One shared
 * instance is reached through the locked instance property and is created on first use. Each
 * getter fills its own cache field on its first call (or, for the sized buttons, when the size
 * changes) and then returns the cached object, so callers share what they receive and should not
 * dispose it. Dispose releases the caches and nulls their fields, and later getter calls rebuild
 * them lazily; failures are logged and the getters return null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;
using static LorviDor.IpdImages;

namespace IngestEngine
{
    /// <summary>
    /// Common class that holds the common bitmap resources of the Timeline editor
    /// </summary>
    internal class TleLibraryBitmaps
    {
        /// <summary>
        /// Serializes only the creation and replacement of s_instance; the cache and drawing
        /// methods below run without taking this lock.
        /// </summary>
        internal static object lockobj = new object();                          // for thread safety from event callback.
        /// <summary>
        /// Backing field for the shared instance; null until the first read of instance, or again
        /// after the setter stores null.
        /// </summary>
        internal static TleLibraryBitmaps s_instance = null;
        #region singleton
        /// <summary>
        /// Lazily creates the shared object. The setter lets the instance be replaced, and storing
        /// null makes the next read build a fresh one with empty caches.
        /// </summary>
        public static TleLibraryBitmaps instance
        {
            get
            {
                // The null check and the construction sit inside the lock, so two threads reading
                // at once still get the same object.
                lock (lockobj)
                {
                    if (s_instance == null)
                    {
                        s_instance = new TleLibraryBitmaps();
                    }
                }
                // Returned outside the lock; a concurrent set can swap the reference, but either
                // value is a complete instance.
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
        #endregion
        /// <summary>
        /// Category number handed to the logger with every exception this class catches.
        /// </summary>
        private int m_LogType = 17;
        #region Field variables
        #region Static constants
        /// <summary>
        /// Corner width in pixels: the left and right block pieces are this wide, rounded shapes
        /// use arcs twice this wide, and DrawRoundedBlock falls back to a plain rectangle when a
        /// block is narrower than twice this value.
        /// </summary>
        public static int ROUNDSIZE = 4;
        /// <summary>
        /// Number of user colors; sets the length of m_UserColors and of each per-type row built by
        /// CreateLibraryBitmaps, so a color index must lie in 0 to COLORCOUNT - 1.
        /// </summary>
        public static int COLORCOUNT = 12;
        public static int SELVERTICALOFFSET = 4;
        #endregion
        /// <summary>
        /// Each value is the first index into a per-size bitmap array. Count equals 10, the number
        /// of real types, matching the ten rows CreateLibraryBitmaps allocates.
        /// </summary>
        internal enum LibraryBitmapType { LeftBlock = 0, RightBlock = 1, LeftRightBlock = 2, GradientBlock = 3, LeftBlockNoBorder = 4, 
                                          RightBlockNoBorder = 5, LeftRightBlockNoBorder = 6, GradientBlockNoBorder = 7, LeftBlockLocked = 8,
                                          RightBlockGang = 9, Count };
        /// <summary>
        /// Stored and returned through BackColor; none of the drawing code in this class reads it.
        /// </summary>
        Color m_BackColor = Color.Gray;
        #region bitmap caches
        /// <summary>
        /// Block pieces keyed by block size; each value is indexed
        /// [(int)LibraryBitmapType][colorIndex]. Set to null by Dispose and recreated by GetBitmap.
        /// </summary>
        Dictionary<Size, Bitmap[][]> m_LibraryBitmaps;
        /// <summary>
        /// Four status icons chosen by GetStatusBitmap: red, black and gray circles at 0 to 2, and
        /// an image-list icon at 3.
        /// </summary>
        Bitmap[] m_StatusBitmaps;
        /// <summary>
        /// Eight image-list icons indexed by the integer value of the stream backup status, with
        /// slot 7 also used whenever the server is not online.
        /// </summary>
        Bitmap[] m_StreamStatusBitmaps;
        Bitmap[] m_RecStatusBitmaps;
        /// <summary>
        /// Unchecked image at 0 and checked image at 1, captured from a real CheckBox control.
        /// </summary>
        Bitmap[] m_CheckBitmaps;
        /// <summary>
        /// Tree-node glyphs: plus box at 0 (collapsed), minus box at 1 (expanded).
        /// </summary>
        Bitmap[] m_NodeBitmaps;
        /// <summary>
        /// Single cached button; replaced and the previous bitmap disposed whenever a different
        /// size is requested.
        /// </summary>
        Bitmap m_SubTrackButton;
        Bitmap m_SubTrackErrorIcon;
        /// <summary>
        /// Two slots, gray at 0 and red at 1, each cached at the last size requested for that
        /// color.
        /// </summary>
        Bitmap[] m_CapacityButton;
        Bitmap m_GangIcon;
        /// <summary>
        /// Ten group icons, one per digit 0 to 9.
        /// </summary>
        Bitmap[] m_GroupIcon;
        /// <summary>
        /// Six 32x32 record-control icons indexed by the integer value of RecControlType.
        /// </summary>
        Bitmap[] m_TrackRecControlBitmaps;
        /// <summary>
        /// Same six record-control images as the track array, scaled to 16x16.
        /// </summary>
        Bitmap[] m_SubTrackRecControlBitmaps;
        Bitmap[] m_BlockIcon;
        #endregion
        #region Colors
        /// <summary>
        /// One color pair per color index; CreateLibraryBitmaps reads BackColor and ForeColor from
        /// each entry to build its gradient.
        /// </summary>
        TleUserColor[] m_UserColors;
        #endregion
        #endregion
        #region Constructor/Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        private TleLibraryBitmaps()
        {
            // A failure while building the colors is logged rather than thrown, so the instance
            // property still returns an object, possibly with m_LibraryBitmaps still null.
            try
            {
                //generate colors
                m_UserColors = new TleUserColor[COLORCOUNT];
                for (int i = 0; i < COLORCOUNT; ++i)
                {
                    m_UserColors[i] = new TleUserColor();
                }

                // Starts empty; CreateLibraryBitmaps adds one entry per block size the first time
                // GetBitmap is asked for that size.
                m_LibraryBitmaps = new Dictionary<Size, Bitmap[][]>();
                


            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion
        #region Public Accessors
        /// <summary>
        /// Plain stored value with no effect on bitmaps that are already cached.
        /// </summary>
        internal Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }
        #endregion
        #region Disposal
        /// <summary>
        /// Releases all cached bitmaps
        /// </summary>
        public void Dispose()
        {
            // Each cache is disposed element by element and its field set to null, so every getter
            // sees null afterwards and rebuilds on its next call. The user colors are kept.
            try
            {
                if (m_LibraryBitmaps != null)
                {
                    // Walks the dictionary with its struct enumerator and changes only the array
                    // contents, not the dictionary itself, so the enumeration stays valid until
                    // Clear below.
                    Dictionary<Size, Bitmap[][]>.Enumerator that = m_LibraryBitmaps.GetEnumerator();
                    while(that.MoveNext())
                    {
                        // Outer index is the bitmap type, inner index the color; null slots, such
                        // as those left by a build that failed partway, are skipped.
                        for (int _i = 0; _i < that.Current.Value.Length; ++_i)
                        {
                            for(int _j = 0; _j < that.Current.Value[_i].Length; ++_j)
                            {
                                if (that.Current.Value[_i][_j] != null)
                                {
                                    that.Current.Value[_i][_j].Dispose();
                                    that.Current.Value[_i][_j] = null;
                                }
                            }

                            // Drops the emptied per-type row from the array still held by the
                            // dictionary entry.
                            that.Current.Value[_i] = null;
                        }
                    }
                    // Removes all size keys and then the dictionary itself; GetBitmap creates a
                    // new empty dictionary the next time it is called.
                    m_LibraryBitmaps.Clear();
                    m_LibraryBitmaps = null;
                }
                if (m_SubTrackButton != null)
                {
                    m_SubTrackButton.Dispose();
                    m_SubTrackButton = null;
                }
                if (m_SubTrackErrorIcon != null)
                {
                    m_SubTrackErrorIcon.Dispose();
                    m_SubTrackErrorIcon = null;
                }
                if (m_GangIcon != null)
                {
                    m_GangIcon.Dispose();
                    m_GangIcon = null;
                }
                // The remaining arrays all follow one pattern: dispose each non-null element, null
                // the slot, then null the field. That includes entries that were cast directly
                // from the image lists rather than drawn here.
                if (m_StatusBitmaps != null)
                {
                    for (int _i = 0; _i < m_StatusBitmaps.Length; ++_i)
                    {
                        if (m_StatusBitmaps[_i] != null)
                        {
                            m_StatusBitmaps[_i].Dispose();
                            m_StatusBitmaps[_i] = null;
                        }
                    }
                    m_StatusBitmaps = null;
                }

                if (m_StreamStatusBitmaps != null)
                {
                    for (int _i = 0; _i < m_StreamStatusBitmaps.Length; ++_i)
                    {
                        if (m_StreamStatusBitmaps[_i] != null)
                        {
                            m_StreamStatusBitmaps[_i].Dispose();
                            m_StreamStatusBitmaps[_i] = null;
                        }
                    }
                    m_StreamStatusBitmaps = null;
                }

                if (m_RecStatusBitmaps != null)
                {
                    for (int _i = 0; _i < m_RecStatusBitmaps.Length; ++_i)
                    {
                        if (m_RecStatusBitmaps[_i] != null)
                        {
                            m_RecStatusBitmaps[_i].Dispose();
                            m_RecStatusBitmaps[_i] = null;
                        }
                    }
                    m_RecStatusBitmaps = null;
                }

                if (m_CheckBitmaps != null)
                {
                    for (int _i = 0; _i < m_CheckBitmaps.Length; ++_i)
                    {
                        if (m_CheckBitmaps[_i] != null)
                        {
                            m_CheckBitmaps[_i].Dispose();
                            m_CheckBitmaps[_i] = null;
                        }
                    }
                    m_CheckBitmaps = null;
                }

                if (m_NodeBitmaps != null)
                {
                    for (int _i = 0; _i < m_NodeBitmaps.Length; ++_i)
                    {
                        if (m_NodeBitmaps[_i] != null)
                        {
                            m_NodeBitmaps[_i].Dispose();
                            m_NodeBitmaps[_i] = null;
                        }
                    }
                    m_NodeBitmaps = null;
                }

                if (m_CapacityButton != null)
                {
                    for (int _i = 0; _i < m_CapacityButton.Length; ++_i)
                    {
                        if (m_CapacityButton[_i] != null)
                        {
                            m_CapacityButton[_i].Dispose();
                            m_CapacityButton[_i] = null;
                        }
                    }
                    m_CapacityButton = null;
                }

                if (m_GroupIcon != null)
                {
                    for (int _i = 0; _i < m_GroupIcon.Length; ++_i)
                    {
                        if (m_GroupIcon[_i] != null)
                        {
                            m_GroupIcon[_i].Dispose();
                            m_GroupIcon[_i] = null;
                        }
                    }
                    m_GroupIcon = null;
                }

                if (m_TrackRecControlBitmaps != null)
                {
                    for (int _i = 0; _i < m_TrackRecControlBitmaps.Length; ++_i)
                    {
                        if (m_TrackRecControlBitmaps[_i] != null)
                        {
                            m_TrackRecControlBitmaps[_i].Dispose();
                            m_TrackRecControlBitmaps[_i] = null;
                        }
                    }
                    m_TrackRecControlBitmaps = null;
                }

                if (m_SubTrackRecControlBitmaps != null)
                {
                    for (int _i = 0; _i < m_SubTrackRecControlBitmaps.Length; ++_i)
                    {
                        if (m_SubTrackRecControlBitmaps[_i] != null)
                        {
                            m_SubTrackRecControlBitmaps[_i].Dispose();
                            m_SubTrackRecControlBitmaps[_i] = null;
                        }
                    }
                    m_SubTrackRecControlBitmaps = null;
                }

                if (m_BlockIcon != null)
                {
                    for (int _i = 0; _i < m_BlockIcon.Length; ++_i)
                    {
                        if (m_BlockIcon[_i] != null)
                        {
                            m_BlockIcon[_i].Dispose();
                            m_BlockIcon[_i] = null;
                        }
                    }
                    m_BlockIcon = null;
                }
            }
            catch (Exception _e)
            {
                // Any exception aborts the rest of the release; caches not reached keep their
                // bitmaps and their non-null fields.
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion
        #region Color Management
        internal TleUserColor[] UserColors { get { return m_UserColors; } }
        #endregion
        #region Create Bitmaps
        /// <summary>
        /// Builds all ten block pieces for every color at one size and stores them under that size.
        /// Pieces are derived from each other, so the order matters: the borderless left cap is
        /// drawn first, the bordered left cap copies it, and the right caps, the joined caps and
        /// the locked cap are copies of those. For size 100x40 the caps are 4x40, the gradient
        /// strips 25x40, the joined caps 8x40, and the gang piece a fixed 24x24.
        /// </summary>
        internal void CreateLibraryBitmaps(Size _size)
        {
            Graphics g = null;
            try
            {
                // The entry is stored before any drawing, so if drawing throws partway the size
                // stays in the dictionary with null slots, and GetBitmap returns those nulls
                // instead of calling this method again.
                m_LibraryBitmaps[_size] = new Bitmap[10][];
                for (int i = 0; i < m_LibraryBitmaps[_size].Length; ++i)
                {
                    m_LibraryBitmaps[_size][i] = new Bitmap[COLORCOUNT];
                }

                //Make the individual bitmaps
                for (int i = 0; i < COLORCOUNT; ++i)
                {
                    // Alpha 196 of 255 makes the block colors partly transparent over whatever is
                    // behind them.
                    Color back_color = Color.FromArgb(196, m_UserColors[i].BackColor);
                    Color for_color = Color.FromArgb(196, m_UserColors[i].ForeColor);

                    // Angle 270 runs the gradient vertically from the fore color to the back
                    // color. The brush rectangle is the block width plus both corner widths, for
                    // example 108x40 for a 100x40 block, and every piece of this color reuses the
                    // same brush.
                    Brush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, _size.Width + ROUNDSIZE * 2, _size.Height), for_color, back_color, 270);
                    Pen gradientPen = new Pen(gradientBrush);

                    //Draw the strip with no borders
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i] = new Bitmap(ROUNDSIZE, _size.Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i]);
                    g.Clear(Color.Transparent);
                    // The cap is shaped from a quarter ellipse at the top, a rectangle over the
                    // middle three quarters and a quarter ellipse at the bottom. At height 40: the
                    // top pie sits in rect (0,0,8,10) sweeping 180 to 270 degrees, the rectangle
                    // covers y 5 to 35, and the bottom pie sits in rect (0,30,8,10) sweeping 90 to
                    // 180. The ellipse rectangles are twice the cap width so only their left half
                    // lands inside the 4-pixel bitmap.
                    g.FillPie(gradientBrush, new Rectangle(0, 0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Width * 2), (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height / 4)), 180, 90);
                    g.FillRectangle(gradientBrush, new Rectangle(0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height / 8), m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Width, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height * 6 / 8)));
                    g.FillPie(gradientBrush, new Rectangle(0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height * 3 / 4), (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Width * 2), (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height / 4)), 90, 90);
                    g.Dispose(); g = null;

                    //Draw the left bitmap
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i] = new Bitmap(ROUNDSIZE, _size.Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i]);
                    // Starts from the borderless cap so fill and outline match, then traces the
                    // same two arcs and a vertical line at x = 0 from Height/8 to Height*7/8 in
                    // black.
                    g.DrawImageUnscaled(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i], 0, 0);
                    g.DrawArc(Pens.Black, new Rectangle(0, 0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Width * 2), (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height / 4)), 180, 90);
                    g.DrawLine(Pens.Black, new Point(0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height / 8)), new Point(0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height * 7 / 8)));
                    g.DrawArc(Pens.Black, new Rectangle(0, (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height * 3 / 4), (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Width * 2), (m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height / 4)), 90, 90);
                    g.Dispose(); g = null;

                    //Draw the right bitmap
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockNoBorder][i] = new Bitmap(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockNoBorder][i]);
                    g.Clear(Color.Transparent);
                    // The right cap is a copy of the left cap mirrored horizontally by RotateFlip
                    // on the bitmap itself, so both ends share the same shape and gradient.
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i], 0, 0);
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockNoBorder][i].RotateFlip(RotateFlipType.RotateNoneFlipX);
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlock][i] = new Bitmap(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height);
                    g.Dispose(); g = null;
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlock][i]);
                    g.Clear(Color.Transparent);
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i], 0, 0);
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlock][i].RotateFlip(RotateFlipType.RotateNoneFlipX);
                    g.Dispose(); g = null;
					
                    //Draw the gradient bitmap with no borders
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlockNoBorder][i] = new Bitmap(_size.Width / 4, _size.Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlockNoBorder][i]);
                    g.Clear(Color.Transparent);
                    g.FillRectangle(gradientBrush, new Rectangle(0, 0, m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlockNoBorder][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlockNoBorder][i].Height));
                    g.Dispose(); g = null;
                    //Draw the gradiant bitmap
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlock][i] = new Bitmap(_size.Width / 4, _size.Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlock][i]);
                    g.DrawImageUnscaled(m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlockNoBorder][i], 0, 0);
                    // Only top and bottom edges are drawn, so strips placed side by side show no
                    // vertical seams.
                    g.DrawLine(Pens.Black, new Point(0, 0), new Point(m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlock][i].Width - 1, 0));
                    g.DrawLine(Pens.Black, new Point(0, m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlock][i].Height), new Point(m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlock][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.GradientBlock][i].Height));
                    g.Dispose(); g = null;

                    //Draw the leftright bitmap
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftRightBlockNoBorder][i] = new Bitmap(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Width + m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockNoBorder][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftRightBlockNoBorder][i]);
                    g.Clear(Color.Transparent);
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i], 0, 0);
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockNoBorder][i], m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockNoBorder][i].Width, 0);
                    g.Dispose(); g = null;

                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftRightBlock][i] = new Bitmap(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Width + m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlock][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftRightBlock][i]);
                    g.Clear(Color.Transparent);
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i], 0, 0);
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlock][i], m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Width, 0);
                    g.Dispose(); g = null;

                    // Draw the left locked bitmap
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockLocked][i] = new Bitmap(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Width, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i].Height);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockLocked][i]);
                    g.Clear(Color.Transparent);
                    g.DrawImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlock][i], 0, 0);
                    g.DrawImage(ipdImage.ImageList24x24.Images[1], 2, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockLocked][i].Height / 2, 6, m_LibraryBitmaps[_size][(int)LibraryBitmapType.LeftBlockLocked][i].Height);
                    g.Dispose(); g = null;

                    // Draw the right gang bitmap
                    m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockGang][i] = new Bitmap(24, 24);
                    g = Graphics.FromImage(m_LibraryBitmaps[_size][(int)LibraryBitmapType.RightBlockGang][i]);
                    g.DrawImage(ipdImage.ImageList24x24.Images[1], 0, 0);
                    g.Dispose(); g = null;

                    // The brush and pen are created per color and released at the end of each
                    // pass; an exception skips these lines.
                    gradientPen.Dispose(); gradientPen = null;
                    gradientBrush.Dispose(); gradientBrush = null;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Releases a Graphics left open when an exception interrupted drawing; on the
                // normal path g is already null here.
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
        }
        #endregion
        #region Retrieve Bitmaps/Icons
        /// <summary>
        /// Gets the proper library bitmap
        /// </summary>
        internal Bitmap GetBitmap(LibraryBitmapType _type, int _colorIndex, Size _size)
        {
            try
            {
                // Recreates the dictionary after Dispose has set it to null, so lookups keep
                // working after a release.
                if (m_LibraryBitmaps == null)
                {
                    m_LibraryBitmaps = new Dictionary<Size, Bitmap[][]>();
                }

                if (m_LibraryBitmaps.ContainsKey(_size))
                {
                    // An out-of-range type or color index throws here; the catch logs it and the
                    // method returns null.
                    return m_LibraryBitmaps[_size][(int)_type][_colorIndex];
                }
                else
                {
                    // Builds every type and color for this size at once, so later requests for the
                    // same size never draw again.
                    CreateLibraryBitmaps(_size);
                    return m_LibraryBitmaps[_size][(int)_type][_colorIndex];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return null;
        }


        /// <summary>
        /// Gets the status bitmap
        /// </summary>
        internal Bitmap GetStatusBitmap(IngestObject.SourceItemState _type)
        {
            Graphics g = null;
            try
            {
                if (m_StatusBitmaps == null)
                {
                    // A 2-pixel silver pen on a rectangle inset by one pixel draws a ring just
                    // inside the filled circle.
                    Pen pen= new Pen(Color.Silver, 2.0f);
                    Rectangle rect = new Rectangle(0, 0, 16, 16);
                    Rectangle rect2 = new Rectangle(rect.X+1, rect.Y+1, rect.Width-2, rect.Height-2);
                    m_StatusBitmaps = new Bitmap[4];
                    m_StatusBitmaps[1] = new Bitmap(rect.Width, rect.Height);
                    m_StatusBitmaps[0] = new Bitmap(rect.Width, rect.Height);
                    m_StatusBitmaps[2] = new Bitmap(rect.Width, rect.Height);
                    // Slot 3 is taken straight from the shared 16x16 image list instead of being
                    // drawn.
                    m_StatusBitmaps[3] = (Bitmap)ipdImage.ImageList16x16.Images[118];

                    g = Graphics.FromImage(m_StatusBitmaps[1]);
                    g.Clear(Color.Transparent);
                    g.FillPie(Brushes.Black, rect, 0, 360);
                    g.DrawEllipse(pen, rect2);
                    g.Dispose();
                    g = null;

                    g = Graphics.FromImage(m_StatusBitmaps[0]);
                    g.Clear(Color.Transparent);
                    g.FillPie(Brushes.Red, rect, 0, 360);
                    g.DrawEllipse(pen, rect2);
                    g.Dispose();
                    g = null;

                    g = Graphics.FromImage(m_StatusBitmaps[2]);
                    g.Clear(Color.Transparent);
                    g.FillPie(Brushes.Gray, rect, 0, 360);
                    g.DrawEllipse(pen, rect2);
                    g.Dispose();
                    g = null;
                }

                // The flag tests run in priority order, so Invalid outranks everything. For
                // example, Invalid with Complete gives red (slot 0), Invalid with Offline gives
                // black (slot 1) because Offline is never checked, Offline alone gives gray,
                // Transferring alone gives the image-list icon, and any other combination also
                // gives gray.
                if ((_type & IngestObject.SourceItemState.Invalid) == IngestObject.SourceItemState.Invalid) {
                    if ((_type & IngestObject.SourceItemState.Complete) == IngestObject.SourceItemState.Complete) {
                        return m_StatusBitmaps[0];
                    } else {
                        return m_StatusBitmaps[1];
                    }
                } else if ((_type & IngestObject.SourceItemState.Offline) == IngestObject.SourceItemState.Offline) {
                    return m_StatusBitmaps[2];
                } else if ((_type & IngestObject.SourceItemState.Transferring) == IngestObject.SourceItemState.Transferring) {
                    return m_StatusBitmaps[3];
                } else {
                    return m_StatusBitmaps[2];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;
        }
        /// <summary>
        /// Retrieves the Status Bitmap.
        /// 
        /// </summary>
        /// <param name="_streamstatus">Xfile backup status of the streaming server</param>
        internal Bitmap GetStreamStatusBitmap(CIPRemoteConstants.XFileBackupStatus _streamstatus, CIPRemoteConstants.OnlineStatus _online)
        {
            Graphics g = null;
            try
            {
                if (m_StreamStatusBitmaps == null)
                {
                    m_StreamStatusBitmaps = new Bitmap[8];
                    m_StreamStatusBitmaps[0] = (Bitmap)ipdImage.ImageList16x16.Images[109];    // XFILEBACKUPSTATUS_ERROR
                    m_StreamStatusBitmaps[1] = (Bitmap)ipdImage.ImageList16x16.Images[110];    // XFILEBACKUPSTATUS_ONWAY
                    m_StreamStatusBitmaps[2] = (Bitmap)ipdImage.ImageList16x16.Images[109];    // XFILEBACKUPSTATUS_ERROR
                    m_StreamStatusBitmaps[3] = (Bitmap)ipdImage.ImageList16x16.Images[107];    // XFILEBACKUPSTATUS_NONE
                    m_StreamStatusBitmaps[4] = (Bitmap)ipdImage.ImageList16x16.Images[120];    // XFILEBACKUPSTATUS_NONE
                    m_StreamStatusBitmaps[5] = (Bitmap)ipdImage.ImageList16x16.Images[120];    // XFILEBACKUPSTATUS_BACKING
                    m_StreamStatusBitmaps[6] = (Bitmap)ipdImage.ImageList16x16.Images[109];    // XFILEBACKUPSTATUS_CRITICAL
                    m_StreamStatusBitmaps[7] = (Bitmap)ipdImage.ImageList16x16.Images[108];    //XFILEBACKUPSTATUS_OUT_OF_SYNC
                }

                // Only an online server shows its backup status; any other online value returns
                // slot 7 regardless of the backup status.
                if (_online == CIPRemoteConstants.OnlineStatus.ONLINE)
                {
                    // The status value is used directly as the array index, so it must lie between
                    // 0 and 7; anything else throws, is logged and the method returns null.
                    return m_StreamStatusBitmaps[(int)_streamstatus];
                }
                else
                {
                    return m_StreamStatusBitmaps[7];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;

        }

        /// <summary>
        /// Returns the record icon for a source state, loading the image-list icons on the first
        /// call.
        /// </summary>
        internal Bitmap GetRecStatusBitmap(IngestObject.SourceItemState _Status)
        {
            Graphics g = null;
            try
            {
                if (m_RecStatusBitmaps == null)
                {
                    m_RecStatusBitmaps = new Bitmap[8];
                    m_RecStatusBitmaps[1] = (Bitmap)ipdImage.ImageList32x32.Images[36];   // red circle with slash  
                    m_RecStatusBitmaps[2] = (Bitmap)ipdImage.ImageList16x16.Images[10];     // red circle nortmally
                    m_RecStatusBitmaps[0] = (Bitmap)ipdImage.ImageList16x16.Images[10];
                    m_RecStatusBitmaps[3] = (Bitmap)ipdImage.ImageList32x32.Images[36];    // not allow to record
                }

                // Exact comparisons, not flag tests: a state that combines Error or Offline with
                // another flag does not match and gets slot 0.
                if (_Status == IngestObject.SourceItemState.Error || _Status == IngestObject.SourceItemState.Offline)
                {
                    return m_RecStatusBitmaps[1];
                }
                else
                {
                    return m_RecStatusBitmaps[0];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;

        }

        /// <summary>
        /// Returns a picture of a 12x12 checkbox in the requested state, produced once by rendering
        /// a real control.
        /// </summary>
        internal Bitmap GetCheckedBitmap(bool _checked)
        {
            CheckBox _check;
            try
            {
                if (m_CheckBitmaps == null)
                {
                    m_CheckBitmaps = new Bitmap[2];
                    // The CheckBox is never shown; it is used only to render the platform's own
                    // checkbox look into the two bitmaps and is then disposed.
                    _check = new CheckBox();
                    _check.Size = new Size(12, 12);
                    _check.Checked = false;
                    // The bitmaps are sized from the control's client area, which is captured
                    // once; both states share that size.
                    m_CheckBitmaps[0] = new Bitmap(_check.ClientRectangle.Width, _check.ClientSize.Height);
                    m_CheckBitmaps[1] = new Bitmap(_check.ClientRectangle.Width, _check.ClientSize.Height);
                    _check.DrawToBitmap(m_CheckBitmaps[0], _check.ClientRectangle);
                    _check.Checked = true;
                    _check.DrawToBitmap(m_CheckBitmaps[1], _check.ClientRectangle);
                    _check.Dispose();
                }

                return m_CheckBitmaps[_checked ? 1 : 0];
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        /// <summary>
        /// Retrieves a bitmaps for the tree node 
        /// designating a closed or opened node
        /// </summary>
        internal Bitmap GetNodeBitmap(bool _expanded)
        {
            Graphics g = null;
            try
            {
                // Both glyphs are 9x9: a black border drawn with DrawRectangle over pixels 0 to 8,
                // and a horizontal bar at y = 4 from x = 2 to 6. Only the collapsed glyph adds the
                // vertical bar at x = 4, turning the minus into a plus.
                if (m_NodeBitmaps == null)
                {
                    m_NodeBitmaps = new Bitmap[2];
                    m_NodeBitmaps[0] = new Bitmap(9, 9);
                    m_NodeBitmaps[1] = new Bitmap(9, 9);

                    g = Graphics.FromImage(m_NodeBitmaps[0]);
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Black, 0, 0, 8, 8);
                    g.DrawLine(Pens.Black, 2, 4, 6, 4);
                    g.DrawLine(Pens.Black, 4, 2, 4, 6);
                    g.Dispose(); g = null;

                    g = Graphics.FromImage(m_NodeBitmaps[1]);
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Black, 0, 0, 8, 8);
                    g.DrawLine(Pens.Black, 2, 4, 6, 4);
                    g.Dispose(); g = null;
                }
                return m_NodeBitmaps[_expanded ? 1 : 0];
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves the bitmap for the Subtrack label bar.
        /// </summary>
        internal Bitmap GetSubTrackButton(Size _size)
        {
            Graphics g = null;
            try
            {
                // Only one size is cached. A new size disposes the previous bitmap, so a reference
                // obtained earlier must not be used after a call with a different size.
                if ((m_SubTrackButton == null) || (m_SubTrackButton.Size != _size))
                {
                    if (m_SubTrackButton != null)
                    {
                        m_SubTrackButton.Dispose();
                        m_SubTrackButton = null;
                    }
                    m_SubTrackButton = new Bitmap(_size.Width, _size.Height);
                    //Draw the strip with no borders
                    g = Graphics.FromImage(m_SubTrackButton);
                    g.Clear(Color.Transparent);
                    Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, _size.Height), Color.Gray, Color.DimGray);
                    // Filled first and outlined second in separate calls, because DrawRoundedBlock
                    // either fills or outlines on each call. The shape is 3 pixels smaller than
                    // the bitmap in both directions.
                    DrawRoundedBlock(g, br, null, 0, 0, m_SubTrackButton.Width - 3, m_SubTrackButton.Height - 3);
                    DrawRoundedBlock(g, null, Pens.Gray, 0, 0, m_SubTrackButton.Width - 3, m_SubTrackButton.Height - 3);
                    br.Dispose();
                    g.Dispose();
                    g = null;
                }
                return m_SubTrackButton;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a cached 13x13 icon: a red disk with a black outline and a white X drawn with a
        /// 2-pixel pen.
        /// </summary>
        internal Bitmap GetSubTrackErrorIcon()
        {
            Graphics g = null;
            try
            {
                if (m_SubTrackErrorIcon == null)
                {
                    m_SubTrackErrorIcon = new Bitmap(13, 13);
                    g = Graphics.FromImage(m_SubTrackErrorIcon);
                    g.Clear(Color.Transparent);
                    g.FillEllipse(Brushes.Red, 0, 0, 12, 12);
                    g.DrawEllipse(Pens.Black, 0, 0, 12, 12);
                    Pen _pen = new Pen(Color.White, 2.0f);
                    g.DrawLine(_pen, 3, 3, 9, 9);
                    g.DrawLine(_pen, 3, 9, 9, 3);
                    g.Dispose();
                    g = null;
                }
                return m_SubTrackErrorIcon;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves the bitmap for the Subtrack controls in a button form
        /// </summary>
        internal Bitmap GetCapacityButton(Size _size, bool _red)
        {
            Graphics g = null;
            try
            {
                if (m_CapacityButton == null)
                {
                    m_CapacityButton = new Bitmap[2];
                }
                // The color picks the slot, so switching between red and gray never discards the
                // other color's bitmap.
                int index =_red ? 1 : 0;
                if ((m_CapacityButton[index] == null) || (m_CapacityButton[index].Size != _size))
                {
                    if (m_CapacityButton[index] != null)
                    {
                        m_CapacityButton[index].Dispose();
                        m_CapacityButton[index] = null;
                    }
                    // One pixel larger in each direction than requested, so the outline drawn at
                    // the full requested size still fits; for 40x16 the bitmap is 41x17 and the
                    // shape spans 40x16.
                    m_CapacityButton[index] = new Bitmap(_size.Width+1, _size.Height+1);
                    g = Graphics.FromImage(m_CapacityButton[index]);
                    g.Clear(Color.Transparent);
                    Brush br;
                    if (_red)
                    {
                        // The red gradient runs from dark red at the top to light coral at the
                        // bottom; the gray one runs from gray to dim gray.
                        br = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, _size.Height), Color.DarkRed, Color.LightCoral);
                    }
                    else
                    {
                        br = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, _size.Height), Color.Gray, Color.DimGray);
                    }
                    DrawRoundedBlock(g, br, null, 0, 0, m_CapacityButton[index].Width - 1, m_CapacityButton[index].Height - 1);
                    DrawRoundedBlock(g, null, Pens.Black, 0, 0, m_CapacityButton[index].Width - 1, m_CapacityButton[index].Height - 1);
                    br.Dispose();
                    g.Dispose();
                    g = null;
                }
                return m_CapacityButton[index];
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose(); g = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves the bitmap for the Subtrack gang icon
        /// </summary>
        internal Bitmap GetGangIcon()
        {
            try
            {
                if (m_GangIcon == null)
                {
                    m_GangIcon = new Bitmap(ipdImage.ImageList24x24.Images[3]);
                }
                return m_GangIcon;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        /// <summary>
        /// Retrieves the bitmap for the Track group icon
        /// </summary>
        internal Bitmap GetGroupIcon(int _digit)
        {
            try
            {
                if (m_GroupIcon == null)
                {
                    // Image-list entries 5 to 14 map in order to digits 0 to 9, each scaled from
                    // 24x24 to 16x16.
                    m_GroupIcon = new Bitmap[10];
                    Size _icon_size = new Size(16, 16);
                    m_GroupIcon[0] = new Bitmap(ipdImage.ImageList24x24.Images[5], _icon_size);
                    m_GroupIcon[1] = new Bitmap(ipdImage.ImageList24x24.Images[6], _icon_size);
                    m_GroupIcon[2] = new Bitmap(ipdImage.ImageList24x24.Images[7], _icon_size);
                    m_GroupIcon[3] = new Bitmap(ipdImage.ImageList24x24.Images[8], _icon_size);
                    m_GroupIcon[4] = new Bitmap(ipdImage.ImageList24x24.Images[9], _icon_size);
                    m_GroupIcon[5] = new Bitmap(ipdImage.ImageList24x24.Images[10], _icon_size);
                    m_GroupIcon[6] = new Bitmap(ipdImage.ImageList24x24.Images[11], _icon_size);
                    m_GroupIcon[7] = new Bitmap(ipdImage.ImageList24x24.Images[12], _icon_size);
                    m_GroupIcon[8] = new Bitmap(ipdImage.ImageList24x24.Images[13], _icon_size);
                    m_GroupIcon[9] = new Bitmap(ipdImage.ImageList24x24.Images[14], _icon_size);

                }
                // Negative digits and digits above 9 fall through to the null return without
                // raising an exception.
                if ((_digit >= 0) && (_digit < 10))
                {
                    return m_GroupIcon[_digit];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return null;
        }
        /// <summary>
        /// Retrieves the bitmaps for the Track record icons
        /// </summary>
        internal Bitmap GetTrackRecControlBitmap(RecControlType _type)
        {
            try
            {
                if (m_TrackRecControlBitmaps == null)
                {
                    m_TrackRecControlBitmaps = new Bitmap[6];
                    Size _rec_icon_size = new Size(32, 32);
                    // Each icon is stored at the integer value of its RecControlType member in a
                    // six-slot array.
                    m_TrackRecControlBitmaps[(int)RecControlType.RecordOffState] = new Bitmap(ipdImage.ImageList32x32.Images[95], _rec_icon_size);
                    m_TrackRecControlBitmaps[(int)RecControlType.RecordOnState] = new Bitmap(ipdImage.ImageList32x32.Images[94], _rec_icon_size);
                    m_TrackRecControlBitmaps[(int)RecControlType.RecordWaitState] = new Bitmap(ipdImage.ImageList32x32.Images[93], _rec_icon_size);
                    m_TrackRecControlBitmaps[(int)RecControlType.RecordOnStateMini] = new Bitmap(ipdImage.ImageList32x32.Images[76], _rec_icon_size);
                    m_TrackRecControlBitmaps[(int)RecControlType.RecordOffStateMini] = new Bitmap(ipdImage.ImageList32x32.Images[75], _rec_icon_size);
                    m_TrackRecControlBitmaps[(int)RecControlType.RecordWaitStateMini] = new Bitmap(ipdImage.ImageList32x32.Images[74], _rec_icon_size);

                }
                // Types whose integer value lies outside 0 to 5 return null instead of throwing.
                if (((int)_type >= 0) && ((int)_type < 6))
                {
                    return m_TrackRecControlBitmaps[(int)_type];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return null;
        }

        /// <summary>
        /// Retrieves the bitmaps for the Subtrack record icons
        /// </summary>
        internal Bitmap GetSubTrackRecControlBitmap(RecControlType _type)
        {
            try
            {
                if (m_SubTrackRecControlBitmaps == null)
                {
                    m_SubTrackRecControlBitmaps = new Bitmap[6];
                    Size _rec_icon_size = new Size(16, 16);
                    m_SubTrackRecControlBitmaps[(int)RecControlType.RecordOffState] = new Bitmap(ipdImage.ImageList32x32.Images[95], _rec_icon_size);
                    m_SubTrackRecControlBitmaps[(int)RecControlType.RecordOnState] = new Bitmap(ipdImage.ImageList32x32.Images[94], _rec_icon_size);
                    m_SubTrackRecControlBitmaps[(int)RecControlType.RecordWaitState] = new Bitmap(ipdImage.ImageList32x32.Images[93], _rec_icon_size);
                    m_SubTrackRecControlBitmaps[(int)RecControlType.RecordOnStateMini] = new Bitmap(ipdImage.ImageList32x32.Images[76], _rec_icon_size);
                    m_SubTrackRecControlBitmaps[(int)RecControlType.RecordOffStateMini] = new Bitmap(ipdImage.ImageList32x32.Images[75], _rec_icon_size);
                    m_SubTrackRecControlBitmaps[(int)RecControlType.RecordWaitStateMini] = new Bitmap(ipdImage.ImageList32x32.Images[74], _rec_icon_size);

                }
                if (((int)_type >= 0) && ((int)_type < 6))
                {
                    return m_SubTrackRecControlBitmaps[(int)_type];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return null;
        }
        /// <summary>
        /// Retrieves the bitmaps for the Block icons
        /// </summary>
        internal Bitmap GetBlockIcon(BlockIconType _type)
        {
            try
            {
                if (m_BlockIcon == null)
                {
                    m_BlockIcon = new Bitmap[2];
                    Size _rec_icon_size = new Size(16, 16);
                    // Slot 1 comes from image-list entry 111 and slot 0 from entry 112, so the
                    // array order is the reverse of the load order.
                    m_BlockIcon[1] = new Bitmap(ipdImage.ImageList16x16.Images[111], _rec_icon_size);// locked
                    m_BlockIcon[0] = new Bitmap(ipdImage.ImageList16x16.Images[112], _rec_icon_size); // gang
                }
                if (((int)_type >= 0) && ((int)_type < 2))
                {
                    return m_BlockIcon[(int)_type];
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return null;
        }
        #endregion
        #region Block Drawing Helpers
        /// <summary>
        /// Fills the shape with the brush when one is given, otherwise strokes it with the pen; the
        /// pen is ignored when a brush is passed, so a filled and outlined block takes two calls.
        /// The path is built at the origin and then moved to (_x, _y) with a translation matrix.
        /// </summary>
        internal void DrawRoundedBlock(Graphics _g, Brush _brush, Pen _pen, int _x, int _y, int _width, int _height)
        {
            try
            {
                int rndsz = ROUNDSIZE;
                System.Drawing.Drawing2D.GraphicsPath _path = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding);
                System.Drawing.Drawing2D.Matrix _matrix = new System.Drawing.Drawing2D.Matrix();
                // Rounded only when the block is at least two corner widths wide, 8 pixels with
                // ROUNDSIZE 4; narrower blocks become a plain rectangle so the corner arcs cannot
                // overlap.
                if (_width >= rndsz * 2)
                {
                    // The corners are quarter ellipses 2 x ROUNDSIZE wide and a quarter of the
                    // height tall, as in the cached caps. For 40x16: top-left arc in (0,0,8,4), a
                    // top edge from x 4 to 36, top-right arc in (32,0,8,4), a right edge from y 2
                    // to 14, then the bottom arcs at y 12 and the bottom edge back to x 4.
                    _path.AddArc(new Rectangle(0, 0, (rndsz * 2), (_height / 4)), 180, 90);
                    _path.AddLine(new Point(rndsz, 0), new Point((_width - rndsz), 0));
                    _path.AddArc(new Rectangle((_width - (rndsz * 2)), 0, (rndsz * 2), (_height / 4)), 270, 90);
                    _path.AddLine(new Point(_width, (_height / 8)), new Point(_width, (_height * 7 / 8)));
                    _path.AddArc(new Rectangle((_width - (rndsz * 2)), (_height * 3 / 4), (rndsz * 2), (_height / 4)), 0, 90);
                    _path.AddLine(new Point((_width - rndsz), _height), new Point(rndsz, _height));
                    _path.AddArc(new Rectangle(0, (_height * 3 / 4), (rndsz * 2), (_height / 4)), 90, 90);
                    // Closes the left side from y = Height/8 to Height*7/8; CloseFigure below
                    // joins it to the starting arc.
                    _path.AddLine(new Point(0, (_height / 8)), new Point(0, (_height * 7 / 8)));
                }
                else
                {
                    _path.AddRectangle(new Rectangle(0, 0, _width, _height));
                }
                _path.CloseFigure();
                // Translating the finished path moves the whole shape without recomputing each
                // coordinate.
                _matrix.Translate(_x, _y);
                _path.Transform(_matrix);
                if (_brush == null)
                {
                    _g.DrawPath(_pen, _path);
                }
                else
                {
                    _g.FillPath(_brush, _path);
                }
                // The matrix and path are released only on success; an exception skips straight to
                // the log.
                _matrix.Dispose();
                _path.Dispose();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        /// <summary>
        /// Convenience overload that unpacks the rectangle; fill-or-outline follows the same rule
        /// as the coordinate version.
        /// </summary>
        internal void DrawRoundedBlock(Graphics _g, Brush _brush, Pen _pen, Rectangle _rect)
        {
            try
            {
                DrawRoundedBlock(_g, _brush, _pen, _rect.X, _rect.Y, _rect.Width, _rect.Height);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion
    }
}
