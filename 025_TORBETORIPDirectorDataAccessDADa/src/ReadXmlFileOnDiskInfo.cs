/*
 * Holds a media item ID, a file path, a retry counter and the time of the last try, all of which
 * can be set. An unset LastTry reads as DateTime.MinValue.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ReadXmlFileOnDiskInfo : IDAReadXmlFileOnDiskInfo
    {
        public Int32 MediaItemID
        {
            get;
            set;
        }
        public String FullPath
        {
            get;
            set;
        }
        public Int32 RetryLeft
        {
            get;
            set;
        }
        public DateTime LastTry
        {
            get;
            set;
        }
    }
}
