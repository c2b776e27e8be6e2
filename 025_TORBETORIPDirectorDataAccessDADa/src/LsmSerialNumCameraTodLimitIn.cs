/*
 * Holds an LSM serial number, a camera character and a TodLimitIn TimeCode, all of which can be
 * set.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumCameraTodLimitIn : IDALsmSerialNumCameraTodLimitIn
    {
        public char Camera
        {
            get;
            set;
        }

        public TimeCode TodLimitIn
        {
            get;
            set;
        }

        public uint LsmSerialNum
        {
            get;
            set;
        }
    }
}
