using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    /// <summary>
    /// These codes travel between paired routers and local applications, so renumbering a member
    /// breaks peers built with the old value. Leading zeros are decimal in C#, so 010, 011 and 012
    /// mean 10, 11 and 12.
    /// </summary>
    public enum InfraProtocolCmd : UInt32
    {
        /// <summary>
        /// Unknown command
        /// </summary>
        Unknown = 0, 
	    /// <summary>
        /// Message from/to Other WorkGroup
        /// </summary>
        OtherWorkgroup = 1, // Message from/to Other WorkGroup 
        /// <summary>
        /// Used to create remote routing 
        /// </summary>
	    Hello = 0x80000002, // Sent to establish routing between paired routers
        /// <summary>
        /// Used to create local routing 
        /// </summary>
        HelloTcp = 003, // Sent to establish routing with local application (ipdexe, server gui)
        /// <summary>
        /// Sent periodically to make sure clients are routing connected. 
        /// </summary>
        WatchDog = 4,
        /// <summary>
        /// Sent back to WatchDog sender
        /// </summary>
        WatchDogReply = 5, 
        /// <summary>
        /// Send the list of application registered on the router
        /// </summary>
        SendApplicationListToRemote = 006, // infraRoutingProtocol to Remote
        /// <summary>
        /// Counterpart of SendLocalClientInfos (10), for the remote side.
        /// </summary>
        SendRemoteClientInfos = 7, // Used to send SerialHostName to infraRoutingProtocol
        /// <summary>
        /// Client send it before to close the socket
        /// </summary>
        CloseConnection = 008, 
        /// <summary>
        /// Used by IpDirectorComm, to inform RoutingProtocol that it is running
        /// </summary>
        HelloIpdCom = 9, 
        /// <summary>
        /// 010 is decimal ten, not octal eight.
        /// </summary>
        SendLocalClientInfos = 010, // Used to send MachineName to infraRoutingProtocol
        /// <summary>
        /// Used to send list of applications to IpdCom
        /// </summary>
        SendApplicationListToIpdComm = 011, 
        /// <summary>
        /// 012 is decimal twelve.
        /// </summary>
        SendData = 012, // Application to Application
        SendBroadcastDataLocally = 13, 
        /// <summary>
        /// 0x8000000E is 0x80000000 plus 14, so its low bits are one past SendBroadcastDataLocally
        /// (13).
        /// </summary>
        SendBroadcastData = 0x8000000E, // Application to Application
        /// <summary>
        /// BroadCastMessage is the bare top bit, 0x80000000.
        /// </summary>
        BroadCastMessage = 0x80000000, // Application to Application
    }

}
