namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlDCTakeLogicStatus : byte
    {
        /// <summary>
        /// Same first three values as CtrlDCTakeStatus (0 to 2) but without ERROR.
        /// </summary>
        NEW = 0,
        RUNNING,
        FINISHED
    }
}
