/*
 * Defines the codes and contracts of a link that carries host and application traffic over serial,
 * TCP or USB transports. A device-level interface opens a device of a given type, sends raw bytes
 * and reports link changes and incoming data, tagged with an InfraIpdCommand, through events. A
 * channel interface tracks the far host's ID, name and status, sends IInfraPacket objects and
 * raises data events addressed by source and target. Both expose byte, FIFO and link-loss counters
 * and a debug screen.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraSerialChannel
{
	public enum InfraHostStatus
	{
        /// <summary>
        /// Not available.
        /// Means either no symbol meanwhile, or: 
        /// - No host id available other side yet.
        /// - No application list available other side yet.
        /// </summary>
		HostDown = 000, 
        /// <summary>
        /// GetHostId Asked other side, host id not yet received.
        /// </summary>
		GetHostId = 001, 
        /// <summary>
        /// Means there is a symbol plug,
        /// a host id and an application list have been received from other side.
        /// </summary>
		HostUp = 002, 
    }



	/// <summary>
	/// Usb has no explicit value and follows Tcp, so it is 2.
	/// </summary>
	public enum InfraTransportType
	{
		Serial = 000, 
		Tcp = 001, 
				Usb, 
	}

	public enum InfraSerialDeviceType
	{
		FT2232, 
		Comm, 
	}


	public enum InfraTransportStatus
	{
		Idle = 000, 
		Starting = 001, 
		Running = 002, 
	}



    /// <summary>
    /// Values are decimal despite the leading zeros, since C# has no octal literals: 008 is 8 and
    /// 010 is 10. Every code must fit in one byte, because the enum's underlying type is byte.
    /// </summary>
    public enum InfraIpdCommand : byte
    {
		Init											= 001, 
		GeHostId										= 002, 
		GetHostsList									= 003, 
		GetApplicationsList								= 004, 
		SendData										= 005, 
		Ping											= 006, 
		CloseConnection									= 007, 
	    Unknown					                        = 008, 
	    BroadcastDataSend                               = 009,	// Data to send to be broadcasted
	    BroadcastDataReceived                           = 010,	// Data received from broadcast
	    TestConnection                                  = 011,
	    TestConnectionAnswer	                        = 012,

	    /// <summary>
	    /// 65 to 68 form a separate block of change and closure notices, apart from the request
	    /// codes 1 to 12.
	    /// </summary>
	    HostsListChanged								= 065, 
		ApplicationsListChanged							= 066, 
		HostClosed										= 067, 

		ApplicationClosed								= 068, 
		/// <summary>
		/// Each answer here is its request code plus 128, the high bit of the byte: Init 1 gives
		/// 129, GeHostId 2 gives 130 and Ping 6 gives 134. TestConnectionAnswer instead sits at 12,
		/// next to its request.
		/// </summary>
		InitAnswer										= 129, 
		GetHostIdAnswer									= 130, 
		GetHostsListAnswer								= 131, 
		GetApplicationsListAnswer						= 132, 
		PingAnswer										= 134, 

		SendDataError									= 250, 
	}



	/// <summary>
	/// Open, Close and Send return numeric results, typed short, short and ushort.
	/// </summary>
	interface IInfraSerialMPR
	{
		long BytesReceived { get; }
		long BytesSent { get; }
		short Close();
		int FifoOutLength { get; }
		uint ForcedLostLinkMsgOut { get; }
		void ForceLostLink();
		byte[] GetDebugScreen();
		bool IsOpen { get; }
		void ItTask();
		ulong ItTaskCount { get; }
		void ItTaskProc();
		long LastItTaskDurationIsMs { get; }
		uint LostLink { get; }
		int MaxFifoOutLength { get; }
		uint NewLink { get; }
		event IPEvent<IInfraSerialMPR, EventArgs>.IPEventEventHandler OnConnectionFailed;
		event IPEvent<IInfraSerialMPR, IInfraSerialEventData>.IPEventEventHandler OnDataReceived;
		event IPEvent<IInfraSerialMPR, EventArgs>.IPEventEventHandler OnLinkDown;
		event IPEvent<IInfraSerialMPR, EventArgs>.IPEventEventHandler OnLinkUp;
		short Open(InfraSerialDeviceType deviceType);
		void ResetMaxFifoOutLength();
		ushort Send(byte[] data);
		string ToString();
		void UpdateDebugScreen(bool displayDecor);
	}


	/// <summary>
	/// Payload for the device-level OnDataReceived event: the raw bytes plus the InfraIpdCommand
	/// that classifies them.
	/// </summary>
	interface IInfraSerialEventData
	{
		byte[] Data { get; }
		InfraIpdCommand DataType { get; }
	}



    /// <summary>
    /// Payload for the channel's OnData and OnDataError events; it addresses the bytes by source
    /// and target machine ID and application, and all its members are settable.
    /// </summary>
    interface IInfraSerialChannelEventData
	{
		byte[] Data { get; set; }
		uint SourceId { get; set; }
		InfraSocketStaticType SourceApp { get; set; }
		uint TargetId { get; set; }
		InfraSocketStaticType TargetApp { get; set; }
	}

	interface IInfraSerial
	{
		/// <summary>
		/// Pairs with the PleaseKillMe event declared below, which carries only EventArgs.
		/// </summary>
		void AskPleaseKillMe();
        void ForceLostLink();
	    long BytesReceived { get; }
		long BytesSent { get; }
		void Dispose();
		int DoSendDataQueueLenght { get; }
		int DoSendDataThreadCounter { get; }
		int FifoInLength { get; }
		int FifoOutLength { get; }
		UInt64 ForcedLostLinkMsgIn { get; }
		uint ForcedLostLinkMsgOut { get; }
		byte[] GetDebugScreen();
		uint HostId { get; }
		string HostName { get; }
		InfraHostStatus HostStatus { get; }
		UInt64 ItTaskCount { get; }
		long ItTaskElapsedMillisecondsAverrage { get; }
		string Key { get; }
		long LostLink { get; }
		uint LostLinkXt { get; }
		int MaxFifoInLength { get; }
		int MaxFifoOutLength { get; }
		long MsgInCount { get; }
		char MsgInStatus { get; }
		long NewLink { get; }
		uint NewLinkXt { get; }
		event IPEvent<IInfraSerial, EventArgs>.IPEventEventHandler OnLinkUp;
		event IPEvent<IInfraSerial, EventArgs>.IPEventEventHandler OnLinkDown;
		event IPEvent<IInfraSerial, EventArgs>.IPEventEventHandler OnConnectionFailed;
		event IPEvent<IInfraSerial, IInfraSerialChannelEventData>.IPEventEventHandler OnData;
		event IPEvent<IInfraSerial, IInfraSerialChannelEventData>.IPEventEventHandler OnDataError;
		event IPEvent<IInfraSerial, EventArgs>.IPEventEventHandler PleaseKillMe;
		void ResetMaxFifoOutLength();
		void Send(IInfraPacket _Packet);
		InfraTransportStatus Status { get; }
		InfraTransportType Type { get; }
		void UpdateDebugScreen(bool _DisplayDecor);
	}


	
}
