using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// The identity of a clip on the servers: serial number of the server (LSM), clip id on it and
    /// camera letter. Equal when the three values are equal; ordered by serial number, id, then camera.
    /// </summary>
    [Serializable]
    public class IDLSMEx : IDLSM, IComparable, IEquatable<IDLSMEx>
    {
        public DataPrimitif<int> LsmSerialNum { get; private set; }

        public IDLSMEx() : base("IDLSMEx")
        {
            LsmSerialNum = new DataPrimitif<int>();
        }

        public bool Equals(IDLSMEx _other)
        {
            return _other != null && LsmSerialNum.Value == _other.LsmSerialNum.Value && LsmID.Value == _other.LsmID.Value && Camera.Value == _other.Camera.Value;
        }

        public override bool Equals(object _obj)
        {
            return Equals(_obj as IDLSMEx);
        }

        public override int GetHashCode()
        {
            return (LsmSerialNum.Value * 397) ^ (LsmID.Value << 8) ^ Camera.Value;
        }

        public new int CompareTo(object _obj)
        {
            IDLSMEx other = _obj as IDLSMEx;
            if (other == null)
                return -1;
            int res = LsmSerialNum.Value.CompareTo(other.LsmSerialNum.Value);
            if (res == 0)
                res = LsmID.Value.CompareTo(other.LsmID.Value);
            if (res == 0)
                res = Camera.Value.CompareTo(other.Camera.Value);
            return res;
        }

        /// <summary>
        /// The 4-byte wire form: the clip id on two bytes (little-endian, 12 bits) with the camera
        /// letter in the high nibble of the second byte (A = 0), then the server serial number on
        /// two bytes (little-endian).
        /// </summary>
        /// <summary>Back to an unset clip ID (the argument is the reset flag of the data objects).</summary>
        public override void Reset(bool _Force)
        {
            LsmSerialNum = new DataPrimitif<int>();
            m_LsmID = new DataPrimitif<short>();
            m_Camera = new DataPrimitif<char>();
        }

        /// <summary>A clip ID with nothing set.</summary>
        public static IDLSMEx Empty { get { return new IDLSMEx(); } }

        /// <summary>True when no clip is named: no LSM ID and no serial number.</summary>
        public bool IsEmpty() { return (LsmID.IsNull || LsmID.Value == 0) && (LsmSerialNum.IsNull || LsmSerialNum.Value == 0); }

        public override object Clone()
        {
            IDLSMEx copy = new IDLSMEx();
            if (!LsmSerialNum.IsNull) copy.LsmSerialNum.ForceValue = LsmSerialNum.Value;
            if (!LsmID.IsNull) copy.LsmID.ForceValue = LsmID.Value;
            if (!Camera.IsNull) copy.Camera.ForceValue = Camera.Value;
            return copy;
        }

        public override byte[] ToByte()
        {
            byte[] buffer = new byte[4];
            buffer[0] = (byte)(LsmID.Value & 0xFF);
            buffer[1] = (byte)(((LsmID.Value >> 8) & 0x0F) | (((Camera.Value == '\0' ? 'A' : char.ToUpper(Camera.Value)) - 'A') << 4));
            buffer[2] = (byte)(LsmSerialNum.Value & 0xFF);
            buffer[3] = (byte)((LsmSerialNum.Value >> 8) & 0xFF);
            return buffer;
        }

        /// <summary>Reads the 4-byte form of ToByte; returns the number of bytes read.</summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>Reads the 4-byte form of ToByte at the given index; returns the index past it.</summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            base.FromByte(_StartCounterSource, _ByteData);
            LsmSerialNum.ForceValue = _ByteData[_StartCounterSource + 2] | (_ByteData[_StartCounterSource + 3] << 8);
            return _StartCounterSource + 4;
        }

        public override string ToString()
        {
            return LsmSerialNum.Value + "." + LsmID.Value.ToString("000") + "/" + Camera.Value;
        }
    }
}
