using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// Describes the different modes a Remote Installer can run in
    /// </summary>
    [System.Flags]
    internal enum ClientModes : byte
    {
        /// <summary>
        /// On the current machine, we detected the IpDirector
        /// </summary>
        Ipdirector = 0x00,
        /// <summary>
        /// On the current machine, we detected a storage
        /// </summary>
        Storage = 0x01,
        /// <summary>
        /// On the current machine, we detected an api proxy
        /// </summary>
        APIProxy = 0x02,
        Routage = Ipdirector, App = Ipdirector, CM_None = Ipdirector,
        IPDrive = Storage, Drive = Storage,
        IpAPI = APIProxy, API = APIProxy,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Access_Restricted = 0x04,
        Manipulation = 0x08,
        Private = 0x10,
    }

    /// <summary>
    /// Connection kinds stored in one byte. Serial is 0, Usb 1 and UnDefined 2.
    /// </summary>
    internal enum ConnectionType : byte
    {
        /// <summary>
        /// Serial connection
        /// </summary>
        Serial,
        /// <summary>
        /// USB Connection
        /// </summary>
        Usb,
        /// <summary>
        /// Connection type not known
        /// </summary>
        UnDefined,
        CT_SERIE = Serial, Win_COM = Serial,
        CT_USB = Usb, AVH_RS422 = Usb,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        All = 3,
        Direct = 4,
        List = 5,
    }

    /// <summary>
    /// Service states start at 1; a zero byte means the status is not known yet.
    /// </summary>
    internal enum EnumStatus : byte
    {
        Closed = 1,
        /// <summary>
        /// Running follows Closed, so the values run Running 2, NotResponding 3,
        /// ServiceNotInstalled 4 and Debug 5.
        /// </summary>
        Running,
        NotResponding,
        ServiceNotInstalled,
        Debug,
        ProcessDisable,
        Unknown = 0, UnInitialized = Unknown, UNINITIALIZED = Unknown,
        Stop = Closed, Stopped = Closed, NotRunning = Closed,
        NotInstalled = ServiceNotInstalled,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Disabled = 7,
        Enabled = 8,
        Played = 9,
        Recording = 10,
        Selected = 11,
    };
}
