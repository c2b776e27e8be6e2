namespace NetConfiguration
{
    /// <summary>
    /// Tells a VPN connection apart from a LAN connection.
    /// </summary>
    public enum AddressType
    {
        VPN,
        LAN
    }
}
