/*
 * Holds an ID and an LSM serial number as a plain settable pair, both defaulting to zero.
 */
namespace PlaylistControler
{
    internal class ItemTag
    {
        private int m_ID;
        private int m_lsmSerialNum;

        public ItemTag()
        {
        }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int LsmSerialNum
        {
            get { return m_lsmSerialNum; }
            set { m_lsmSerialNum = value; }
        }
    }
}
