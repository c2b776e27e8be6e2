/*
 * Holds an LSM serial number, a name and a network name. The setters are private and only the
 * constructor assigns them, so the values cannot change after creation.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DefaultXTInfo : IDADefaultXTInfo
    {
        public uint LsmSerialNum 
        { 
            get; 
            private set; 
        }

        public String Name 
        { 
            get; 
            private set; 
        }

        public String NetName
        {
            get;
            private set;
        }

        public DefaultXTInfo(uint _lsmSerialNum, string _name, string _netName)
        {
            LsmSerialNum = _lsmSerialNum;
            Name = _name;
            NetName = _netName;
        }
    }
}
