/*
 * Pairs a LouthID string with an integer ID as one mutable value object.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class PairLouthIDAssetItemID : IDAPairLouthIDAssetItemID
    {
        /// <summary>
        /// Neither field has an initializer, so LouthID starts null and ID starts at 0.
        /// </summary>
        private string m_louthID;
        private int m_ID;

        public string LouthID
        {
            get
            {
                return m_louthID;
            }
            set
            {
                m_louthID = value;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
    }
}
