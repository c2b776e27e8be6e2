namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is 0 and means no production type is set.
    /// </summary>
    internal enum CtrlDCProductionType : byte
    {
        None = 0,
        Production,
        Directory
    }
}
