using System;

namespace RemoteProtocol
{
    /// <summary>
    /// Values start at one; zero is not a defined status.
    /// </summary>
    public enum EnumStatus : byte
    {
        Closed = 0x01,
        Running = 0x02,
        NotResponding = 0x03,
        ServiceNotInstalled = 0x04,
        Debug = 0x05
    }

    public enum ConnectionType : byte
    {
        Serial = 0,
        Usb = 1,
        UnDefined = 2
    }

    /// <summary>
    /// Ipdirector is zero, so it cannot be tested as a flag; it only means no other bits set.
    /// </summary>
    [Flags]
    public enum ClientModes : byte
    {
        Ipdirector = 0,
        Storage = 1,
        APIProxy = 2,
        Other = 4
    }

    public enum SendVersionTypes : byte
    {
        Package = 1,//!< 包
        RemoteInstaller = 2,
    }

}
