/*
 * Gives serialized values a one-byte type tag, and defines objects that pack themselves to bytes
 * and read themselves back, returning the offset after the bytes consumed.
 */
using System;

namespace IpdDataObject {
	public enum IPSerializableType:byte {
		Boolean = 0x01,
		Byte = 0x02,
		Char = 0x03,
		DateTime = 0x04,
		Single = 0x05,
		Int16 = 0x06,
		Int32 = 0x07,
		Int64 = 0x08,
		String = 0x09,
		UInt16 = 0x0A,
		UInt32 = 0x0B,
		UInt64 = 0x0C,
		Enum = 0x0D,
		EnumData = Enum,
		Guid = 0x0E,
		TimeCode = 0x0F,
		TimeCodeGlobalInfo = 0x10,
	}

	public interface IIPSerializable {
		byte[] ToByte();
		int FromByte(params byte[] _ByteData);
		int FromByte(int _StartCounterSource, byte[] _ByteData);
	}
}
