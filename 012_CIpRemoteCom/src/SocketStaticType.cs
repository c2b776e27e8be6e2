namespace CIpRemoteCom
{
    /// <summary>
    /// Stored as a byte, matching the byte IdSocketStatic field.
    /// </summary>
    public enum SocketStaticType : byte
    {
        Undefined  = 0,
        Multicam   = 1,
        Routage    = 2,
        ClientIP   = 3,
        SynchroDB  = 4,
        Scheduler  = 5,
        RemoteCtrl = 6,
        VtrEngine  = 7,
        IPWSService = 8,
        IPDTest    = 9,
    }
}
