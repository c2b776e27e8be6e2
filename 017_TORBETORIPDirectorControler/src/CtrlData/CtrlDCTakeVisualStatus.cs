namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlDCTakeVisualStatus : byte
    {
        /// <summary>
        /// NONE is 0 and is the default.
        /// </summary>
        NONE,
        STARTED,
        STOPPED
    }
}
