/*
 * Pairs a nullable LSM serial number with a nullable Int16 timeline number, and both are null
 * until set.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumLsmTimeLineNum : IDALsmSerialNumLsmTimeLineNum
    {
        public UInt32? LsmSerialNum 
        { 
            get; 
            set;
        }

        public Int16? LsmTimeLineNum 
        { 
            get; 
            set;
        }
    }
}
