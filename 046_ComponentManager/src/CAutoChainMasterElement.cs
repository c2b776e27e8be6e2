/*
 * Holds one auto-chain master assignment: the IChildForm that acts as master for one LsmSerialNum
 * and ChannelNum pair. The public setters let CComponentManager reassign Master in place on an
 * existing entry.
 */
using IpdInterfaces;

namespace ComponentManager
{
    public class CAutoChainMasterElement
    {
        private int m_LsmSerialNum;
        public int LsmSerialNum { get { return this.m_LsmSerialNum; } set { this.m_LsmSerialNum = value; } }

        private byte m_ChannelNum;
        public byte ChannelNum { get { return this.m_ChannelNum; } set { this.m_ChannelNum = value; } }

        private IChildForm m_Master;
        public IChildForm Master { get { return this.m_Master; } set { this.m_Master = value; } }

        public CAutoChainMasterElement(int _lsm, byte _channel, IChildForm _master)
        {
            this.m_LsmSerialNum = _lsm;
            this.m_ChannelNum = _channel;
            this.m_Master = _master;
        }
    }
}
