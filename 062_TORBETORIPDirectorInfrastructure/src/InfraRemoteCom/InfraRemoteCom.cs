#region using
using System;

#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// Per-application state: identity, connection status, ping round-trip figures and versions.
    /// </summary>
    internal interface IInfraInfoApplication
    {
        uint IdMachine { get; set; }
        InfraSocketStaticType IdSocketStatic { get; set; }
        byte IdSocketDynamicSource { get; set; }
        InfraStatus Status { get; set; }
        bool ToBeNotified { get; set; }
        bool MustBeDelete { get; set; }
        bool InitializeByMe { get; set; }
        DateTime TimeStampLastStep { get; set; }
        DateTime TimeStampNextStep { get; set; }
        string Name { get; set; }
        string SerialNum { get; set; }
        byte NumUser { get; set; }
        /// <summary>
        /// Stored as a byte, so it wraps after 255 pings.
        /// </summary>
        byte PingTicket { get; set; }
        DateTime PingTimeSend { get; set; }
        DateTime PingTimeReceive { get; set; }
        bool PingWasReceived { get; set; }
        int PingTime { get; set; }
        int PingTimeMax { get; set; }
        int Counter { get; set; }
        IInfraVersion VersionIpdp { get; set; }
        IInfraVersion VersionApplication { get; set; }
    }

    /// <summary>
    /// Broadcast time as hour, minute, second and frame, each one byte.
    /// </summary>
    internal interface IInfraTimeStamp
    {
        byte Frame { get; }
        byte Hour { get; }
        byte Minute { get; }
        byte Seconde { get; }
        /// <summary>
        /// Both FromByte overloads return an int, presumably the count or position reached, so
        /// callers can keep reading after the timestamp.
        /// </summary>
        int FromByte(params byte[] _byteData);
        int FromByte(int _startCounterSource, byte[] _byteData);
        byte[] ToByte();
        void Reset();
    }

    /// <summary>
    /// Each version part is one byte, so every part is limited to the range 0 to 255.
    /// </summary>
    internal interface IInfraVersion
    {
        byte Major { get; }
        byte Minor { get; }
        byte Revision { get; }
        byte[] ToByte();
        int FromByte(params byte[] _byteData);
        int FromByte(int _startCounterSource, byte[] _byteData);
        string GetStringVersion();
    }

    /// <summary>
    /// Stored as a byte on the wire; entries after Multicam number themselves 0x02, 0x03 and so on,
    /// so adding one in the middle shifts every value after it.
    /// </summary>
    internal enum InfraSocketStaticType : byte
    {
        Undefined = 0x00,

        Multicam = 0x01,     // Synchronisation entre les diff. apps 
        Routage,             // pas utilisé (ancien multiposte)
        ClientIP,            // pas dutilisé
        SynchroDB,           // Synchronisation sur la BD
        Scheduler,           // Prog de play
        RemoteCtrl,          // Remote CTRL(RX)
        VtrEngine,           // pour vtr2wav (ancienne appli)
        IPWSService,         // WS Service pour tx
        IPDTest,             // Appli de test
        IPBrowse,            // Appli IPBrowse
        DBActiveX,			 // Activex accessing DB

        // The application roles the IPDP encoder converts one by one (same values as LogicSocketStaticType).
        AppRecorder = 17, AppPlayer, AppData, AppConfigurator, AppControlPanel, AppTimeline, AppTrsfrt, AppConform,

        // The routing processes come last: RemoteCom treats every type from RoutingLogic on as a router.
        RoutingLogic = 0xF0,
        RoutingDynamicCard = 0xF1,
        Unknown = 0xFF,
    }

    // Code Erreur
    [Serializable]
    internal enum InfraStatus
    {
        /// <summary>
        /// Values start at 0x01, so a zero-initialised InfraStatus matches no named value.
        /// </summary>
        Requested = 0x01,
        Asked = 0x02,
        Opened = 0x03,
        Closed = 0x04,
        Never = 0x05,
        Lost = 0x06,
        Available = 0x07,
        Loop = 0x08,
        // The states RemoteCom gives an application of its list.
        Unknown = 0x00,
        StandBy = 0x09,
        Ok,
        ConnectionOpenned,
        NoResponding,
    };

}
