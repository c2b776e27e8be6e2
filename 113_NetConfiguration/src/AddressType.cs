namespace NetConfiguration
{
    /// <summary>
    /// Tells a VPN connection apart from a LAN connection (column VpnConfiguration.Type: a LAN
    /// range is 1).
    /// </summary>
    public enum AddressType
    {
        VPN,
        LAN,
        Vpn = VPN,
        Range = LAN
    }
}
