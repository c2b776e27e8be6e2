namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Starts at 1, so a zero value matches no member.
    /// </summary>
    internal enum CtrlEnumStatus : byte
    {
        Closed = 1,
        Running,
        NotResponding,
        ServiceNotInstalled,
        Debug
    }
}
