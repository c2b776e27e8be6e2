namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is 0. Group is last (9).
    /// </summary>
    public enum CtrlTargetType
    {
        None = 0,
        File,
        CE,
        BraverenTM,
        BraverenWS,
        BraverenSA,
        FCP,
        XT,
        XML,
        Group
    }
}
