/*
 * Declares the internal contract for a serial link opened on an FT2232 or Comm device, with send,
 * link and data events, and byte counters.
 */
using System;

namespace RoutingRemote
{
    public enum SerialDeviceType
    {
        FT2232,
        Comm
    }

	internal interface ISerial
	{
		event EventHandler OnDataReceived;
		event EventHandler OnLinkUp;
		event EventHandler OnLinkDown;

        short Open(SerialDeviceType deviceType);
        bool IsOpen { get; }
        long BytesSent { get; }
        long BytesReceived { get; }
        short Close();
        ushort Send(byte[] data);
        void ForceLostLink();

	}
}
