namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// UnDefined is last (value 2), not 0, so a default-initialised field reads as Serial.
    /// </summary>
    internal enum CtrlConnectionType : byte
    {
        Serial,
        Usb,
        UnDefined,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        All = 3,
        Direct = 4,
        List = 5,
    }
}
