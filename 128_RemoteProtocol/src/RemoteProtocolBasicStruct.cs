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
        Debug = 0x05,
        // Names used by 124_RemoteInstaller (newer protocol): aliases, then the states it adds. Its agent reports a
        // program that is installed and does not run as Installed, which its server reads as Stopped, and a service
        // that is not installed as UnInstalled, which its server reads as NotInstalled or, for its stop check,
        // NotSynchronized (a state only services have, which IPDirector, never a service, is not checked for).
        Stopped = Closed,
        Started = Running,
        NotInstalled = ServiceNotInstalled,
        UnInstalled = ServiceNotInstalled,
        Acked = 0x06,
        Installed = Closed,
        Ended = 0x08,
        Failure = 0x09,
        Success = 0x0A,
        Partially = 0x0B,
        NotSynchronized = ServiceNotInstalled,
        UnAvailableVersion = 0x0D,
        Empty = 0x0E,
        Waiting = 0x0F,
        OK = 0x10, LocalMode = 0x11, IPC_DATABASE_CONNECT = OK, RUNNING = Running, NOTRUNNING = Closed, NOTFOUND = ServiceNotInstalled, ERROR = NotResponding, // 112's monitoring console
    }

    public enum ConnectionType : byte
    {
        Serial = 0,
        RS232 = Serial,
        Usb = 1,
        UnDefined = 2,
        COM = Serial, AVH = Usb // names used by 124_RemoteInstaller (Connection.ToString: COMn, AVH-RS422-n)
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
        Other = 4,
        AC_IPD_NETWORK = Ipdirector, // 112's monitoring console
        // Names used by 124_RemoteInstaller (newer protocol): aliases, then the machine kinds it adds.
        IPDirector = Ipdirector,
        Master = Ipdirector, // the name DataBase (128) uses
        IP_Director = Ipdirector,
        Client = Ipdirector,
        ClientMachine = Ipdirector,
        Client_only = Ipdirector,
        Agent = Ipdirector,
        IpDrive = Storage,
        IpDriveMode = Storage,
        Drive = Storage,
        IPDriveMachine = Storage,
        IPAPI = APIProxy,
        IpAPI = APIProxy,
        Api = APIProxy,
        APIMode = APIProxy,
        OtherMode = Other,
        Both = 8,
        Server_only = 16,
        Client_SynchroDB = 24,
        SynchroDB_only = 32,
        Routage = 40,
        RoutageMode = Routage,
        RoutingMode = Routage,
        XTMode = 48,
        OEMMode = 56,
        LocalServer = 64,
        FwdServer = 72,
        Monitoring = 80,
        Isolated = 88,
        ConfigManager = 96,
        Smart = 104,
        Advanced = 112,
        CallAppel = 120,
        CallUrgence = 128
    }

    public enum SendVersionTypes : byte
    {
        Package = 1,//!< 包
        RemoteInstaller = 2,
        sendZipArchive = RemoteInstaller, SEND_VERSION_UPGRADE_ACTION = RemoteInstaller, // names used by 124_RemoteInstaller
    }

}
