using System;
using System.Collections.Generic;
using RenlaNix;
using CIpRemoteCom;

namespace RoutingProtocol
{
    /// <summary>
    /// This class represent a list of ApplicationInfo
    /// </summary>
    public class ApplicationList : List<ApplicationInfo>
    {
        public ApplicationList()
        {

        }
        /// <summary>
        /// Build this list from a byte array
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="_offset"></param>
        /// <returns></returns> The new offset
        public int FromByte(Byte[] _data, int _offset)
        {
            int _start = _offset;
            Int32 _countApp = CConvert.Converter.ByteArrayToInt32(_data[_start++],
                                                      _data[_start++],
                                                      _data[_start++],
                                                      _data[_start++]);
            // Every entry is at least one byte, so a count above the remaining bytes can only be
            // corrupt and is refused before looping.
            if (_countApp < 0 || _countApp > _data.Length - _start)
            {
                throw new ArgumentOutOfRangeException("_data");
            }
            for (int i = 0; i < _countApp; i++)
            {
                ApplicationInfo _app = new ApplicationInfo();
                _start = _app.FromByte(_data, _start);
                Add(_app);
            }
            return _start;
        }
        /// <summary>
        /// Get the byte array representation of this list
        /// </summary>
        /// <returns></returns>
        public Byte[] ToBytes()
        {
            List<Byte> _ListBytes = new List<byte>();
            _ListBytes.AddRange(CConvert.Converter.Int32ToByteArray(Count));
            for (int i = 0; i < Count; i++)
            {
                _ListBytes.AddRange(this[i].ToBytes());
            }
            return _ListBytes.ToArray();
        }
    }
}
