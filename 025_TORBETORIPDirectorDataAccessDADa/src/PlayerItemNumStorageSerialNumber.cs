/*
 * Pairs a byte player item number with a UInt32 storage serial number. Both can be set, and both
 * read as 0 until set.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class PlayerItemNumStorageSerialNumber : IDAPlayerItemNumStorageSerialNumber
    {
        public byte PlayerItemNum
        {
            get;
            set;
        }

        public UInt32 StorageSerialNumber
        {
            get;
            set;
        }
    }
}
