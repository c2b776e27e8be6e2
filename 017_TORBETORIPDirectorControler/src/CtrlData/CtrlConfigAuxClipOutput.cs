namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// MAX is the last member and can serve as a count of the outputs before it.
    /// </summary>
    internal enum CtrlConfigAuxClipOutput
    {
        PRV,
        PRV_7_8_15_16,
        PGM,
        MAX,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        UNKNOWN = 4,
        TIMELINE = 5,
        ENCODE_TIMELINE = 6,
        VODEVICES = 7,
    }
}
