/*
 * Holds summary values for one channel as plain settable properties, with no database mapping or
 * binding tables. The channel name and UmId start empty, MSListID and AssetID start at -1,
 * RollGroupID at 255, and the serial number and Num at zero. Camera is worked out from Num each
 * time it is read.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class CChannelSummaryInfos : IDACChannelSummaryInfos
    {
        private uint m_LsmSerialNum = 0;
        private CIPRemoteConstants.LsmChannelType m_Type;
        private byte m_Num = 0;

        string m_ChannelName = string.Empty;
        int m_MSListID = -1;
        int m_AssetID = -1;
        int m_RollGroupID = 255;
        string m_UmId = string.Empty;

        public string Camera
        {
            get
            {
                // Any exception from GetCameraName or its ToString is caught, and "A" is returned
                // instead, so reading Camera does not throw.
                try { return MulticamUtilities.GetCameraName(Num).ToString(); }
                catch { return "A"; }
            }
        }
        public string ChannelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value; }
        }
        public uint LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }
        public CIPRemoteConstants.LsmChannelType Type 
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public byte Num 
        {
            get { return m_Num; }
            set { m_Num = value; }
        }
        public int MSListID
        {
            get { return m_MSListID; }
            set { m_MSListID = value; }
        }
        public int AssetID
        {
            get { return m_AssetID; }
            set { m_AssetID = value; }
        }
        public int RollGroupID
        {
            get { return m_RollGroupID; }
            set { m_RollGroupID = value; }
        }
        public string UmId
        {
            get { return m_UmId; }
            set { m_UmId = value; }
        }
    }
}
