namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implicit byte values: Ipdirector is 0.
    /// </summary>
    internal enum CtrlClientModes : byte
    {
        Ipdirector,
        Storage,
        APIProxy
    }
}
