namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlDCTakeLogicStatus : byte
    {
        /// <summary>
        /// Same first three values as CtrlDCTakeStatus (0 to 2) but without ERROR.
        /// </summary>
        NEW = 0,
        RUNNING,
        FINISHED,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eNotDefined = 3,
        eNotsent = 4,
        eSent = 5,
    }
}
