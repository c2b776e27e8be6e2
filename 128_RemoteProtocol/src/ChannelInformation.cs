/*
 * Holds one channel's identity, a serial number plus a byte-sized channel number, together with
 * its link flag, its video display device and a display name. Both constructors give every field a
 * value, so VideoDisplayDevice is never null after construction. Equals decides identity on serial
 * number and number, and the other fields play no part in it.
 */
using System;

namespace RemoteProtocol
{
    public class ChannelInformation
    {
        private int m_SerialNum;
        private byte m_Num;
        private bool m_Linked;
        private VideoDisplayInformation m_VideoDisplayDevice;
        private string m_Name;

        public int SerialNum
        {
            get
            {
                return m_SerialNum;
            }
            set
            {
                m_SerialNum = value;
            }
        }
        public byte Num
        {
            get
            {
                return m_Num;
            }
            set
            {
                m_Num = value;
            }
        }

        public bool Linked
        {
            get
            {
                return m_Linked;
            }
            set
            {
                m_Linked = value;
            }
        }

        public VideoDisplayInformation VideoDisplayDevice
        {
            get
            {
                return m_VideoDisplayDevice;
            }
            set
            {
                m_VideoDisplayDevice = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// Starts a channel unlinked, with an empty display device and the name "None".
        /// </summary>
        public ChannelInformation(int _SerialNum, byte _Num)
        {
            m_SerialNum = _SerialNum;
            m_Num = _Num;
            m_Linked = false;
            m_VideoDisplayDevice = new VideoDisplayInformation();
            m_Name = "None";
        }

        /// <summary>
        /// Zero serial and number, with an empty name rather than "None".
        /// </summary>
        public ChannelInformation()
        {
            m_SerialNum = 0;
            m_Num = 0;
            m_Linked = false;
            m_VideoDisplayDevice = new VideoDisplayInformation();
            m_Name = "";
        }

        /// <summary>
        /// Two channels are equal when their serial numbers match and, unless this serial is zero,
        /// their numbers match too.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ChannelInformation)
            {
                // A zero serial ignores Num: (0,3) equals (0,7), while (5,3) does not equal (5,7).
                if (this.SerialNum == 0) return (((ChannelInformation)obj).SerialNum == this.SerialNum);
                return ((((ChannelInformation)obj).SerialNum == this.SerialNum) && (((ChannelInformation)obj).Num == this.Num));
            }
            // For null or any other type this falls to object.Equals, which compares references
            // and so gives false.
            return base.Equals(obj);
        }
    }
}
