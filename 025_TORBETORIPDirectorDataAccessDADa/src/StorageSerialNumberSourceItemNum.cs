/*
 * Pairs a UInt32 storage serial number with a byte source item number. Both can be set, and both
 * read as 0 until set.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class StorageSerialNumberSourceItemNum : IDAStorageSerialNumberSourceItemNum
    {
        public UInt32 StorageSerialNumber
        {
            get;
            set;
        }

        public Byte SourceItemNum
        {
            get;
            set;
        }
    }
}
