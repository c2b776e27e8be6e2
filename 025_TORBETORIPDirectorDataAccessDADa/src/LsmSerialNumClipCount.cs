/*
 * Pairs a nullable LSM serial number with a nullable Int16 clip count. Both start as null, not 0.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumClipCount : IDALsmSerialNumClipCount
    {
        public UInt32? LsmSerialNum 
        { 
            get; 
            set;
        }

        public Int16? ClipCount 
        { 
            get; 
            set;
        }
    }
}
