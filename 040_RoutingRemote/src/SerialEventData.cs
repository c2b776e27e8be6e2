/*
 * Event arguments pairing a byte buffer with its IPD command type; both are set in the constructor
 * and exposed read-only.
 */
using System;
using CIpRemoteCom;

namespace RoutingRemote
{
	public class SerialEventData : EventArgs
	{
		private byte[] _data = null;
		private IpdComm.IpdCommand _dataType;

		public SerialEventData(IpdComm.IpdCommand dataType, byte[] data)
		{
			_dataType = dataType;
			_data = data;
		}

		public byte[] Data
		{
			get{return _data;}
		}

		public IpdComm.IpdCommand DataType
		{
			get { return _dataType;}
		}
	}
}
