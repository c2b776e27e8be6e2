#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Flags set: an allowed-type mask can combine kinds, e.g. Timecode | Date gives 0x18; None (0)
    /// allows nothing.
    /// </summary>
    [Flags]
    enum DADetectFormatType:uint
    {
        None = 0x00,
        Operator = 0x01,
        ClipLsmID = 0x02,
        PlaylistLsmID = 0x04,
        Timecode =0x08,
        Date = 0x10,
        KeyworkID = 0x20,
        Combo = 0x40,
        DictionaryNodeID = 0x80,
        SendToStatus =0x100,
        Number = 0x200,
        AssetItemResume = 0x400
    }
}
