/*
 * Abstract user control that track-selection panels derive from. It supplies sixteen single-bit
 * masks for mono tracks, a field holding a player, and abstract members that each concrete
 * subclass must implement, including two that report selected tracks as ushort bitmasks.
 */
using System.Windows.Forms;

namespace TimeLinePlayer.TrackSelection
{
    public abstract class TrackSelectionUserControl : UserControl
    {
        /// <summary>
        /// Track n maps to bit n-1, so MASK_MONO3 is 1&lt;&lt;2 = 4, and OR-ing masks together
        /// builds a set of tracks; MASK_MONO16 is 1&lt;&lt;15 = 32768, the top bit of a ushort, so
        /// sixteen is the most that fit.
        /// </summary>
        public static readonly ushort MASK_MONO1 = 1 << 0;
        public static readonly ushort MASK_MONO2 = 1 << 1;
        public static readonly ushort MASK_MONO3 = 1 << 2;
        public static readonly ushort MASK_MONO4 = 1 << 3;
        public static readonly ushort MASK_MONO5 = 1 << 4;
        public static readonly ushort MASK_MONO6 = 1 << 5;
        public static readonly ushort MASK_MONO7 = 1 << 6;
        public static readonly ushort MASK_MONO8 = 1 << 7;
        public static readonly ushort MASK_MONO9 = 1 << 8;
        public static readonly ushort MASK_MONO10 = 1 << 9;
        public static readonly ushort MASK_MONO11 = 1 << 10;
        public static readonly ushort MASK_MONO12 = 1 << 11;
        public static readonly ushort MASK_MONO13 = 1 << 12;
        public static readonly ushort MASK_MONO14 = 1 << 13;
        public static readonly ushort MASK_MONO15 = 1 << 14;
        public static readonly ushort MASK_MONO16 = 1 << 15;

        /// <summary>
        /// Public field that nothing in this class assigns, so it stays null until something
        /// outside sets it.
        /// </summary>
        public TimeLinePlayer m_Player;

        /// <summary>
        /// return the selected audio tracks
        /// </summary>
        public abstract ushort getSelectedAudioTracks();

        /// <summary>
        /// return the selected source tracks
        /// </summary>
        public abstract ushort getSelectedSourceTracks();

        /// <summary>
        /// These take no parameters and return nothing; each subclass decides what they do.
        /// </summary>
        public abstract void setchkbV();
        public abstract void setchkGroup1();
        public abstract void setchkGroup2();
        public abstract void setchkGroup3();
        public abstract void setchkGroup4();
        public abstract void setchkA1();
        public abstract void setchkA2();
        public abstract void setchkA3();
        public abstract void setchkA4();
        public abstract void setchkA5();
        public abstract void setchkA6();
        public abstract void setchkA7();
        public abstract void setchkA8();
    }
}
