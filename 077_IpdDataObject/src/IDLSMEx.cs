using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// The identity of a clip on the servers: serial number of the server (LSM), clip id on it and
    /// camera letter. Equal when the three values are equal; ordered by serial number, id, then camera.
    /// </summary>
    [Serializable]
    public class IDLSMEx : IComparable, IEquatable<IDLSMEx>
    {
        public DataPrimitif<int> LsmSerialNum { get; private set; }
        public DataPrimitif<short> LsmID { get; private set; }
        public DataPrimitif<char> Camera { get; private set; }

        public IDLSMEx()
        {
            LsmSerialNum = new DataPrimitif<int>();
            LsmID = new DataPrimitif<short>();
            Camera = new DataPrimitif<char>();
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

        public int CompareTo(object _obj)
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

        public override string ToString()
        {
            return LsmSerialNum.Value + "." + LsmID.Value.ToString("000") + "/" + Camera.Value;
        }
    }
}
