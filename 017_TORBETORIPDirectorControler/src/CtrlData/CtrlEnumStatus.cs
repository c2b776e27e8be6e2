namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Starts at 1, so a zero value matches no member.
    /// </summary>
    internal enum CtrlEnumStatus : byte
    {
        Closed = 1,
        Running,
        NotResponding,
        ServiceNotInstalled,
        Debug,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Disabled = 6,
        Recording = 7,
        Played = 8,
        Selected = 9,
        Enabled = 10,
    }
}
