/*
 * Holds the result of looking up a user number from an LSM serial number: a Found flag and the
 * byte user number.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RcTLGetNumUserFromLsmSerialNum : IDARcTLGetNumUserFromLsmSerialNum
    {
        private bool m_Found;
        /// <summary>
        /// NumUser is a byte, 0 to 255. It is stored separately from Found, which alone tells a
        /// real 0 from a miss.
        /// </summary>
        private byte m_NumUser;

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

        public byte NumUser
        {
            get
            {
                return m_NumUser;
            }
            set
            {
                m_NumUser = value;
            }
        }
    }
}
