/*
 * Plain holder for a channel type, a storage name and a list of channel infos; unlike the other
 * controller data classes here, its setters store values without raising any change notification.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class ChannelNetworkElem : ICtrlChannelNetworkElem
    {
        private CIPRemoteConstants.LsmChannelType m_ChannelType;
        private string m_StorageName;
        private ObservableCollection<ICtrlChannelInfo> m_Channels;

        public CIPRemoteConstants.LsmChannelType ChannelType
        {
            get
            {
                return m_ChannelType;
            }

            set
            {
                if (m_ChannelType != value)
                {
                    m_ChannelType = value;
                }
            }
        }

        public string StorageName
        {
            get
            {
                return m_StorageName;
            }

            set
            {
                if (m_StorageName != value)
                {
                    m_StorageName = value;
                }
            }
        }

        /// <summary>
        /// The setter stores the caller's collection reference, so later edits made through either
        /// reference are seen by both.
        /// </summary>
        public ObservableCollection<ICtrlChannelInfo> Channels
        {
            get
            {
                return m_Channels;
            }

            set
            {
                if (m_Channels != value)
                {
                    m_Channels = value;
                }
            }
        }

        public ChannelNetworkElem() { }
    }
}
