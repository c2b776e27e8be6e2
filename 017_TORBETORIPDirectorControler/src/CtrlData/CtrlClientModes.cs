namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implicit byte values: Ipdirector is 0.
    /// </summary>
    internal enum CtrlClientModes : byte
    {
        Ipdirector,
        Storage,
        APIProxy,
        IpDirector = Ipdirector,
        // Modes the configurator's converters (147) and the Logic client modes (016) name.
        ENGINE = APIProxy + 1,
        Agent,
        Client,
        RemoteClient,
        IpAPI,
        IpDrive,
        Access_Restricted,
        Manipulation,
        Private,
    }
}
