namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Disconnected is 0 and is the default.
    /// </summary>
    internal enum CtrlDCGatewayStatus : byte
    {
        Disconnected = 0,
        Connected,
        Dummy
    }
}
