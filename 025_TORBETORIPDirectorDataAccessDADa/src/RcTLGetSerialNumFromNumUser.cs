/*
 * Holds the result of looking up an LSM serial number from a user number: a Found flag and the
 * unsigned serial.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RcTLGetSerialNumFromNumUser : IDARcTLGetSerialNumFromNumUser
    {
        private bool m_Found;
        /// <summary>
        /// Starts at 0. Since 0 is a possible serial, check Found before using this value.
        /// </summary>
        private uint m_LsmSerialNum;

        public bool Found
        {
            get
            {
                return m_Found;
            }
            set
            {
                m_Found = value;
            }
        }

        public uint LsmSerialNum
        {
            get
            {
                return m_LsmSerialNum;
            }
            set
            {
                m_LsmSerialNum = value;
            }
        }
    }
}
