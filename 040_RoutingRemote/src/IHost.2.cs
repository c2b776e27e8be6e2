using System;

namespace RoutingRemote
{
    public enum HostType
    {
        Xt,
        Pc
    }

    /// <summary>
    /// Undefined is the zero value and therefore the default. Answer checks treat Undefined like
    /// HostUp.
    /// </summary>
    public enum HostStatus
    {
        Undefined,
        ConnectingStartUp,
        ConnectingRouting,
        ConnectingWatchDog,
        GetHostId,
        HostUp,
        HostDown,
        ConnectionFailed,
        LocalHost
    }

	/// <summary>
	/// When WatchDogAnswer is earlier than WatchDogStarted, no answer has come since the last
	/// request, and the watchdog treats the host as not answering.
	/// </summary>
	public interface IHost
	{
        uint HostId { get; }
        HostStatus Status { get; set; }
        HostType Type { get; }
        string Key { get; }
        DateTime WatchDogStarted { get; set; }        // Date-time when the last WD was sent (to check WD timeout)
        DateTime WatchDogAnswer { get; set; }         // Date-time when the last WD answer was received (to check WD timeout)
        TimeSpan WatchDogMaxAnswer { get; set; }      // Max value of WD answer (with success)
        string ToString();
	}
}
