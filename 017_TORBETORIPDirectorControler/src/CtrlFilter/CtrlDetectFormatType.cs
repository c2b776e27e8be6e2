using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Each member is a distinct bit, so several detected formats can be OR-ed into one value. None
    /// (0) means no format was detected.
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
    }
}
