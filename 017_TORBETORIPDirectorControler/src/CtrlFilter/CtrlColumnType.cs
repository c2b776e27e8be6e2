namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Members above the "non searchable" marker are the basic searchable types. The order also
    /// sets each member's implicit value, so reordering changes stored or compared numbers.
    /// </summary>
    enum CtrlColumnType
    {
        // type de base
        Text,
        Date,
        Combobox,
        Number,
        Timecode,
        TimecodeDate,
        Duration,
        // non searchable
        Keywork,            // texte multiple
        LsmID,              // texte multiple
        PlaylistID,         // texte multiple
        None,                // non visible
        Participant, 
        Status,             // this is the enum, displayed with localization text
        AssetItem,
        TimeLineID,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MS_LIST = 15,
        MENU_SWITCH = 16,
        PATH = 17,
        ID2 = 18,
        SHORT = 19,
        USER_FIELD = 20,
        KEYWORDS = 21,
        INVALID_COLUMN_TYPE = 22,
        UInt32 = 23,
        AUDIO_TRACK = 24,
        COLORIMETRY = 25,
        DATE = Date,
        DATE_TIME = 26,
        DURATION = Duration,
        FILE_SIZE = 27,
        FORMAT = 28,
        GPI = 29,
        NUMBER = Number,
        TC = 30,
        TEXT = Text,
        RENDERING_STATUS = 31,
        MICROZONE = 32,
        MACROZONE = 33,
        FLOAT = 34,
    }
}
