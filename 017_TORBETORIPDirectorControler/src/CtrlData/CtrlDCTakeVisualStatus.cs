namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlDCTakeVisualStatus : byte
    {
        /// <summary>
        /// NONE is 0 and is the default.
        /// </summary>
        NONE,
        STARTED,
        STOPPED,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlDCNoStatus = 3,
        eCtrlDCOrange = 4,
        eCtrlDCRed = 5,
    }
}
