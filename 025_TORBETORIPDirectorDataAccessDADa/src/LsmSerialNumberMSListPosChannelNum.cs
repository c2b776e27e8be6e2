/*
 * Holds an LSM serial number, a channel number and a byte MS list position, all of which can be
 * set. All three read as 0 until set.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumberMSListPosChannelNum : IDALsmSerialNumberMSListPosChannelNum
    {
        public byte MSListPos
        {
            get;
            set;
        }

        public uint LsmSerialNumber
        {
            get;
            set;
        }

        public byte ChannelNum
        {
            get;
            set;
        }
    }
}
