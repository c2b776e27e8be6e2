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
        AssetItemResume = 0x400,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        EMPTY_STRING = 0x800,
        FRAME = 0x1000,
        Fps = 0x2000,
        Punctation = 0x4000,
        RAW_TEXT_ONLYAND = 0x8000,
        SubClipName = 0x10000,
        SubRequest = 0x20000,
        TempData = 0x40000,
        ASSET_ITEM_RESUME = AssetItemResume,
        CHAINE = None,
        CHIFFRE = Number,
        COMBO_OPERATOR = Combo|Operator,
        ClipID = ClipLsmID,
        ComboItem = Combo,
        DATE = Date,
        DATE_TIME = Date,
        DA_FORMAT_TYPE_OPERATOR = Operator,
        Day = Date,
        Def = 0xFFFFFFFF,
        DetectFormatTypeLsmClip = ClipLsmID,
        DetectFormatTypeLsmList = PlaylistLsmID,
        DetectFormatTypeNone = None,
        INT32 = Number,
        Int = Number,
        KEYID = DictionaryNodeID,
        KEYWORD = KeyworkID,
        KEYWORD_ID = KeyworkID,
        KEYWORD_TREE_ELEM = DictionaryNodeID,
        NONE = None,
        NUMBER = Number,
        NUMIDKEYWORD = KeyworkID,
        NUMIDNODE = DictionaryNodeID,
        OPERATOR = Operator,
        OR = Operator,
        Op = Operator,
        PlaylistID = PlaylistLsmID,
        STRING = None,
        String = None,
        TC = Timecode,
        TEXT = None,
        TIMECODE = Timecode,
        TIMECODEFULL = 0x80000,
        TIMECODE_DATE = Timecode|Date,
        TIME_CODE = Timecode,
        TREE = DictionaryNodeID,
        TXT = None,
        Text = None,
        Time = Timecode,
        TimeCode = Timecode,
        WORD = KeyworkID,
    }
}
