using System;

namespace RoutingRemote
{
    public enum TransportType
    {
        Serial,
        Tcp,
        Usb
    }

    public enum TransportStatus
    {
        Idle,
        Starting,
        Running
    }

	/// <summary>
	/// WatchDog looks transports up by Key and treats a nonzero Send result as a failed send.
	/// </summary>
	public interface ITransport
	{
		short Open(TransportOpenData data, ref string errors);
		short Close();
		TransportType Type { get; }
        TransportStatus Status { get; }
		ushort Send(byte[] data);
        event EventHandler OnLinkUp;
        event EventHandler OnLinkDown;
		uint HostId { get; }
		ushort GetHostId(bool isAnswer);  // fill "HostId" property when opening a new transport (sends ping command and waits answer to get host Id)
        string Key { get; }
        void ForceLostLink();
	}
}
