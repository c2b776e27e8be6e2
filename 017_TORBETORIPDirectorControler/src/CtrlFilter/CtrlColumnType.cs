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
    }
}
