namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Stored as a byte, with Disconnected as the default.
    /// </summary>
    internal enum DADCGatewayStatus : byte
    {
        Disconnected = 0,
        Connected,
        Dummy
    }
}
