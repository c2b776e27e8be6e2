namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// TO_DO is 0 and is the default state.
    /// </summary>
    internal enum CtrlDCCutAssociationStatus : byte
    {
        TO_DO,
        DONE,
        ERROR,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlNotConnected = 3,
        eCtrlConnectedWithDCR = 4,
        eCtrlConnectedWithSource = 5,
    }
}
