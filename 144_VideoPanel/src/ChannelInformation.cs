/*
 * A plain mutable record of one channel: a serial number, a byte-sized channel number, a linked
 * flag, a name, and the moniker and name of its video display device. Both constructors set every
 * string to empty rather than null, so readers can compare them without null checks until a setter
 * stores null.
 */
namespace VideoPanel
{
    public class ChannelInformation
    {
        /// <summary>
        /// Takes only the serial and channel numbers; the channel starts unlinked, with no name and
        /// no display device.
        /// </summary>
        public ChannelInformation(int _SerialNum, byte _Num)
        {
            m_SerialNum = _SerialNum;
            m_Num = _Num;
            m_Linked = false;
            m_Name = "";
            m_VideoDisplayDeviceMoniker = "";
            m_VideoDisplayDeviceName = "";
        }

        /// <summary>
        /// Gives the same defaults with both numbers at zero.
        /// </summary>
        public ChannelInformation()
        {
            m_SerialNum = 0;
            m_Num = 0;
            m_Linked = false;
            m_Name = "";
            m_VideoDisplayDeviceMoniker = "";
            m_VideoDisplayDeviceName = "";
        }

        public int SerialNum
        {
            get { return m_SerialNum; }
            set { m_SerialNum = value; }
        }
        /// <summary>
        /// Being a byte, the channel number can only range from 0 to 255.
        /// </summary>
        public byte Num
        {
            get { return m_Num; }
            set { m_Num = value; }
        }
		public bool Linked
        {
            get { return m_Linked; }
            set { m_Linked = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string VideoDisplayDeviceMoniker
        {
            get { return m_VideoDisplayDeviceMoniker; }
            set { m_VideoDisplayDeviceMoniker = value; }
        }
        public string VideoDisplayDeviceName
        {
            get { return m_VideoDisplayDeviceName; }
            set { m_VideoDisplayDeviceName = value; }
        }

		private int m_SerialNum;
        private byte m_Num;
        private bool m_Linked;
        private string m_Name;
		private string m_VideoDisplayDeviceMoniker;
        private string m_VideoDisplayDeviceName;
    }
}
