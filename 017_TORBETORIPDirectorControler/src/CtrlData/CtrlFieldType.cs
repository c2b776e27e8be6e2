namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Logsheet is 0, and the rest follow in order.
    /// </summary>
    internal enum CtrlFieldType : int
    {
        Logsheet = 0,
        Log,
        UserField,
        AutomaticKeyword,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Clip = 4,
        Group = 5,
        Reporter = 6,
        Search = 7,
    }
}
