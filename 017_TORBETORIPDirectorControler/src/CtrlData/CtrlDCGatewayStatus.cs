namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Disconnected is 0 and is the default.
    /// </summary>
    internal enum CtrlDCGatewayStatus : byte
    {
        Disconnected = 0,
        Connected,
        Dummy,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlDCGatewayDecode = 3,
        eCtrlDCGatewayEncoder = 4,
        eCtrlDCGatewayIPCC = 5,
    }
}
