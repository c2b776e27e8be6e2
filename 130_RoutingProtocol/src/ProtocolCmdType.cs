namespace RoutingProtocol
{
    /// <summary>
    /// The protocol commands
    /// </summary>
    public enum ProtocolCmd : uint
    {
        Unknown = 0,
        OtherWorkgroup = 0x00000001,
        /// <summary>
        /// Hello and SendBroadcastData have the BroadCastMessage bit set, so they are encoded with
        /// a workgroup name instead of a sender ID.
        /// </summary>
        Hello = 0x80000002,
        HelloTcp = 0x00000003,
        WatchDog = 0x00000004,
        WatchDogReply = 0x00000005,
        SendApplicationListToRemote = 0x00000006,
        SendRemoteClientInfos = 0x00000007,
        CloseConnection = 0x00000008,
        HelloIpdCom = 0x00000009,
        SendLocalClientInfos = 0x0000000A,
        SendApplicationListToIpdComm = 0x0000000B,
        SendData = 0x0000000C,
        SendBroadcastDataLocally=0x0000000D,
        SendBroadcastData = 0x8000000E,
        /// <summary>
        /// This is an internal type not sent on network
        /// </summary>  
        BroadCastMessage = 0x80000000,

        // The names the IpdComm2 client (076) uses for the same commands.
        Connect = HelloIpdCom,
        Connected = SendLocalClientInfos,
        NotifyApplicationList = SendApplicationListToIpdComm,
        WatchDogAck = WatchDogReply,
        SendDataToRemoteMachine = SendData,
        SendDataToAllConnectedMachines = SendBroadcastDataLocally,
        Deconnecting = CloseConnection,

    }
    /// <summary>
    /// Define byte one parameter of the SendData command
    /// </summary>
    public enum ProtocolCmdType : byte
    {
        Unknown=0,
        TimeStamped = 1,
        FromSerialLink = 2,
        OpenPort = 3,

        // The names CIpRemoteCom (012), IpdComm2 (076) and CAVSP (008) use for the same types.
        WithTimeStampAfterTicketAndCmd = TimeStamped,
        Priority = TimeStamped,
        CMD_TCP = OpenPort,
          
    }
}
