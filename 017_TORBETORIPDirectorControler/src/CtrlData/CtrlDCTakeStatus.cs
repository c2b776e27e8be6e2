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
        ERROR
    }
}
