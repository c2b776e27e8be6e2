namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Stored as a byte, with Disconnected as the default.
    /// </summary>
    internal enum DADCGatewayStatus : byte
    {
        Disconnected = 0,
        Connected,
        Dummy,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eDISCONNECT = 3,
        eOK = 4,
        eUNDEFINED = 5,
    }
}
