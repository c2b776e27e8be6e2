/*
 * Holds the status and version string of one installable component and converts them to a network
 * byte block and back. ToBytes and FromBytes must agree on one layout: a status byte, a two-byte
 * big-endian length, then the version as UTF-16 little-endian bytes. Clone and Equals copy and
 * compare the same two fields.
 */
using System;
using System.Collections;

namespace RemoteProtocol
{
    public class Cdm2EncoderConfig
    {
        public EnumStatus Status;
        public string Version;

        /// <summary>
        /// True unless Version is one of the two placeholder texts, so the constructor's "N/A"
        /// default counts as not installed.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if ((Version != "N/A") && (Version != "Not Installed")) return true;
                return false;
            }
        }

        public Cdm2EncoderConfig()
        {
            Status = EnumStatus.Closed;
            Version = "N/A";
        }

        #region Network Function
        public byte[] ToBytes()
        {
            int i;

            ArrayList tempArray = new ArrayList();

            tempArray.Add((byte)Status);

            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(Version);
            // The length is in bytes, not characters: "1.0" encodes to 6 bytes, so the prefix is
            // 0x00 0x06.
            ushort uwLength = (ushort)(bytes.Length);
            tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
            tempArray.Add((byte)(uwLength & 0x00FF));
            tempArray.AddRange(bytes);

            bytes = new byte[tempArray.Count];
            for (i = 0; i < tempArray.Count; i++)
            {
                bytes[i] = (byte)(tempArray[i]);
            }
            return bytes;
        }

        public void FromBytes(byte[] _data)
        {
            int uwBeginIndex = 0;

            // Reading starts at offset 0, so the array must begin with this block; any bytes after
            // the version are ignored.
            Status = (EnumStatus)(_data[uwBeginIndex++]);

            ushort uwLength = (ushort)(_data[uwBeginIndex++] << 8);
            uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
            byte[] bytes = new byte[uwLength];
            Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
            Version = System.Text.Encoding.Unicode.GetString(bytes);
            uwBeginIndex += uwLength;
        }
        #endregion

        #region I/O Function
        public void ReadConfigFile(string _FilePath)
        {

        }

        public void SaveConfigFile(string _FilePath)
        {

        }
        #endregion

        #region Misc Functions
        public Cdm2EncoderConfig Clone()
        {
            // Both fields are an enum value and an immutable string, so the copy shares no mutable
            // state with this object.
            Cdm2EncoderConfig cdm2EncoderConfig = new Cdm2EncoderConfig();
            cdm2EncoderConfig.Version = Version;
            cdm2EncoderConfig.Status = Status;
            return cdm2EncoderConfig;
        }

        public override bool Equals(object obj)
        {
            // Objects of any other type fall through to reference equality.
            if (obj is Cdm2EncoderConfig)
            {
                Cdm2EncoderConfig cdm2EncoderConfig = (Cdm2EncoderConfig)obj;
                if ((cdm2EncoderConfig.Status == Status) &&
                    (cdm2EncoderConfig.Version == Version) &&
                    (cdm2EncoderConfig.IsInstalled == IsInstalled))
                {
                    return true;
                }
                else return false;
            }
            return base.Equals(obj);
        }
        #endregion
    }
}
