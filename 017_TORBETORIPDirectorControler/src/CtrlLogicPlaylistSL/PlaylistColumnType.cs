/*
 * Bit flags for playlist columns, one bit each, so a set of columns fits in one long value that is
 * built with bitwise OR and tested with AND. Example: Name | Duration is 64 + 256 = 320.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL
{
    [Flags]
    public enum PlaylistColumnType : long
    {
        /// <summary>
        /// Zero means no column, and Enum.HasFlag reports true for Undefined on any value.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Shifts up to bit 30 still give a positive int, so a plain 1 works here.
        /// </summary>
        VideoEffect =                   1 << 0,
        VideoEffectDuration  =          1 << 1,
        StartMode =                     1 << 2,
        Status =                        1 << 3,
        Tags =                          1 << 4,
        Thumbnail =                     1 << 5,
        Name =                          1 << 6,
        TcTrack =                       1 << 7,
        Duration =                      1 << 8,
        Source =                        1 << 9,
        LsmId =                         1 << 10,
        Speed =                         1 << 11,
        SplitAudio =                    1 << 12,
        AudioEffect =                   1 << 13,
        AudioEffectDuration =           1 << 14,
        OnAirDate =                     1 << 15,
        VideoTcINLTC =                  1 << 16,
        VideoTcOUTLTC =                 1 << 17,
        VideoTcINUSER =                 1 << 18,
        VideoTcOUTUSER =                1 << 19,
        VideoTcINPrimary =              1 << 20,
        VideoTcOUTPrimary =             1 << 21,
        VideoTcINDateLTC =              1 << 22,
        VideoTcOUTDateLTC =             1 << 23,
        VideoTcINDateUSER =             1 << 24,
        VideoTcOUTDateUSER =            1 << 25,
        VideoTcINDatePrimary =          1 << 26,
        VideoTcOUTDatePrimary =         1 << 27,
        UmID =                          1 << 28,
        VarID =                         1 << 29,
        Loop =                          1 << 30,
        /// <summary>
        /// From bit 31 on the literal must be 1L, because 1 &lt;&lt; 31 as an int is negative. It
        /// would widen to a long with every high bit set and overlap all later flags.
        /// </summary>
        Type =                          1L << 31,
        AssetItem =                     1L << 32,
        AudioLevel =                    1L << 33,
        CustomField1=                   1L << 34,
        CustomField2=                   1L << 35,
        CustomField3=                   1L << 36,
        CustomField4=                   1L << 37,
        CustomField5 =                   1L << 38,
        CustomField6 =                   1L << 39,
        Channel  =                       1L << 40,
        Next  =                          1L << 41,
        OnAirTimeOut =                   1L << 42,
        Guid =                           1L << 43,
        Left=                            1L << 44,
        Right =                          1L << 45,
        Level =                          1L << 46,
        PlaylistElemNum =                1L << 47,
        /// <summary>
        /// long.MaxValue sets bits 0 to 62, which covers every defined flag (bits 0 to 47) and
        /// keeps the sign bit clear.
        /// </summary>
        All = long.MaxValue
    }
}
