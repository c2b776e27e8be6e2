/*
 * Bit flags for the kinds of value a format check can recognise, from operators and IDs to
 * frame-rate variants. Each distinct member is a single power of two, so several can be combined
 * in one uint.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// With Flags, Timecode | Date gives 24 and ToString lists both names. NONE and OPERATOR reuse
    /// 0 and 1 and add no new bit.
    /// </summary>
    [Flags]
    enum CtrlDetectFormatType : uint
    {
        None               = 0,
        Operator           = 1,
        ClipLsmID          = 2,
        PlaylistLsmID      = 4,
        Timecode           = 8,
        Date               = 16,
        KeyworkID          = 32,
        Combo              = 64,
        DictionaryNodeID   = 128,
        SendToStatus       = 256,
        Number             = 512,
        AssetItemResume    = 1024,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NONE = None,
        f_2398_271 = 2048,
        f_2398_272 = 4096,
        f_24_271 = 8192,
        f_25_271 = 16384,
        f_25_272 = 32768,
        f_2997_271 = 65536,
        f_2997_272 = 131072,
        f_2997df = 262144,
        f_2997ndf = 524288,
        f_50_271 = 1048576,
        f_60_271 = 2097152,
        _ICtrlSendToStatus = 4194304,
        OPERATOR = Operator,
    }
}
