namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// ERROR is 3. The values up to FINISHED match CtrlDCTakeLogicStatus.
    /// </summary>
    internal enum CtrlDCTakeStatus : byte
    {
        NEW = 0,
        RUNNING,
        FINISHED,
        ERROR,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlDCTakeMiddle = 4,
        eCtrlDCTakeNormal = 5,
        eCtrlDCTakeTail = 6,
        eCtrlDCTakeHead = 7,
    }
}
