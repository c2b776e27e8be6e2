/*
 * Bundles a channel's info with its PLOSDMode and GlobalOSDMode values as a bindable view model.
 * Each setter raises PropertyChanged only when the new value differs from the stored one. The
 * constructor writes the fields directly, so creating an instance raises no notifications.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class ChannelPLOSDMode : GfxViewModelBase, ICtrlChannelPLOSDMode
    {
        private ICtrlChannelInfo m_ChannelInfo;
        public ICtrlChannelInfo ChannelInfo
        {
            get
            {
                return m_ChannelInfo;
            }
            set
            {
                // ICtrlChannelInfo is an interface, so this compares references: assigning the
                // same object again fires nothing, while an equal but distinct object counts as a
                // change.
                if (m_ChannelInfo != value)
                {
                    m_ChannelInfo = value;
                    OnPropertyChanged("ChannelInfo");
                }
            }
        }

        private CtrlPLOSDMode m_PLOSDMode;
        public CtrlPLOSDMode PLOSDMode
        {
            get
            {
                return m_PLOSDMode;
            }
            set
            {
                if (m_PLOSDMode != value)
                {
                    m_PLOSDMode = value;
                    OnPropertyChanged("PLOSDMode");
                }
            }
        }

        private CtrlGlobalOSDMode m_GlobalOSDMode;
        public CtrlGlobalOSDMode GlobalOSDMode
        {
            get
            {
                return m_GlobalOSDMode;
            }
            set
            {
                if (m_GlobalOSDMode != value)
                {
                    m_GlobalOSDMode = value;
                    OnPropertyChanged("GlobalOSDMode");
                }
            }
        }

        /// <summary>
        /// The arguments go straight into the fields rather than through the setters, so no bound
        /// view hears about the initial values.
        /// </summary>
        public ChannelPLOSDMode( ICtrlChannelInfo _channelInfo, CtrlGlobalOSDMode _globalOSDMode, CtrlPLOSDMode _plOSDMode)
        {
            m_ChannelInfo = _channelInfo;
            m_PLOSDMode = _plOSDMode;
            m_GlobalOSDMode = _globalOSDMode;
        }

        /// <summary>
        /// The override is empty, so disposing leaves the held channel info and both mode values as
        /// they were.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        }
    }
}
