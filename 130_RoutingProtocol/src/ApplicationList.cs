/*
 * A list of application entries that converts to and from the wire format the packet code carries.
 * FromByte reads an Int32 count followed by that many entries, each decoded by
 * ApplicationInfo.FromByte, and appends them to the list; ToBytes writes the same layout back. The
 * explicit interface members expose the same entries through the infrastructure list interfaces by
 * casting each item to or from ApplicationInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using CIpRemoteCom;

namespace RoutingProtocol
{
    /// <summary>
    /// This class represent a list of ApplicationInfo
    /// </summary>
    public class ApplicationList : List<ApplicationInfo>, IInfraApplicationList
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
            // The count is read first and the offset moves past its 4 bytes before each entry is
            // decoded from where the previous one ended. Entries are added to whatever the list
            // already holds.
            int _start = _offset;
            Int32 _countApp = CConvert.Converter.ByteArrayToInt32(_data[_start++],
                                                      _data[_start++],
                                                      _data[_start++],
                                                      _data[_start++]);
            // Every entry takes at least one byte, so a count larger than the bytes left, or a
            // negative one, cannot be valid. The exception is thrown before anything is added.
            if (_countApp < 0 || _countApp > _data.Length - _start)
            {
                throw new ArgumentOutOfRangeException("_data");
            }
            for (int i = 0; i < _countApp; i++)
            {
                ApplicationInfo _app = new ApplicationInfo();
                // Each entry returns the offset just past its machine name, which becomes the
                // start of the next entry.
                _start = _app.FromByte(_data, _start);
                Add(_app);
            }
            return _start;
        }
        // The layered generation's list (060) of the same entries.
        IInfraApplicationInfo IList<IInfraApplicationInfo>.this[int index] { get { return this[index]; } set { this[index] = (ApplicationInfo)value; } }
        /// <summary>
        /// Lookups use an "as" cast, so an item of another type finds nothing. Insert, Add,
        /// AddRange and the setter use a direct cast and throw InvalidCastException instead.
        /// </summary>
        int IList<IInfraApplicationInfo>.IndexOf(IInfraApplicationInfo item) { return IndexOf(item as ApplicationInfo); }
        void IList<IInfraApplicationInfo>.Insert(int index, IInfraApplicationInfo item) { Insert(index, (ApplicationInfo)item); }
        void ICollection<IInfraApplicationInfo>.Add(IInfraApplicationInfo item) { Add((ApplicationInfo)item); }
        bool ICollection<IInfraApplicationInfo>.Contains(IInfraApplicationInfo item) { return Contains(item as ApplicationInfo); }
        void ICollection<IInfraApplicationInfo>.CopyTo(IInfraApplicationInfo[] array, int arrayIndex) { ToArray().CopyTo(array, arrayIndex); }
        bool ICollection<IInfraApplicationInfo>.IsReadOnly { get { return false; } }
        bool ICollection<IInfraApplicationInfo>.Remove(IInfraApplicationInfo item) { return Remove(item as ApplicationInfo); }
        IEnumerator<IInfraApplicationInfo> IEnumerable<IInfraApplicationInfo>.GetEnumerator() { return this.Cast<IInfraApplicationInfo>().GetEnumerator(); }
        void IInfraApplicationList.AddRange(IEnumerable<IInfraApplicationInfo> collection) { AddRange(collection.Cast<ApplicationInfo>()); }

        /// <summary>
        /// Get the byte array representation of this list
        /// </summary>
        /// <returns></returns>
        public Byte[] ToBytes()
        {
            List<Byte> _ListBytes = new List<byte>();
            // The count written here is the one FromByte reads back before decoding the entries.
            _ListBytes.AddRange(CConvert.Converter.Int32ToByteArray(Count));
            for (int i = 0; i < Count; i++)
            {
                _ListBytes.AddRange(this[i].ToBytes());
            }
            return _ListBytes.ToArray();
        }
    }
}
