namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Explicit values 0 to 3. Keep them fixed if they are stored or exchanged as numbers.
    /// </summary>
    public enum CtrlBinRulesStatus : byte
    {
        None = 0,
        Active = 1,
        ExpToday = 2,
        Futur = 3,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        LastDay = 4,
        Inactive = 5,
    }
}
