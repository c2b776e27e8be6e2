/*
 * Holds the result of a playlist item lookup. It carries a success flag, the playlist identifiers
 * and name, the item position, the clip identifier and a second position.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RcGetPlaylistItemInformation : IDARcGetPlaylistItemInformation
    {        
        /// <summary>
        /// The success flag travels with the data. The other fields are only set by whoever fills
        /// this object.
        /// </summary>
        private bool m_ReturnValue;
        /// <summary>
        /// No string field has an initializer, so each reads as null until assigned, unlike
        /// LiveBitInfo, whose strings start as "".
        /// </summary>
        private string m_plUMID;
        private string m_plVarID;
        private string m_plName;
        /// <summary>
        /// ItPos and IpdPos are separate shorts that start at 0, and neither is derived from the
        /// other here.
        /// </summary>
        private short m_itPos;
        private string m_clipLouthID;
        private short m_IpdPos;

        public bool ReturnValue
        {
            get
            {
                return m_ReturnValue;
            }
            set
            {
                m_ReturnValue = value;
            }
        }

        public string PlUMID
        {
            get
            {
                return m_plUMID;
            }
            set
            {
                m_plUMID = value;
            }
        }

        public string PlVarID
        {
            get
            {
                return m_plVarID;
            }
            set
            {
                m_plVarID = value;
            }
        }

        public string PlName
        {
            get
            {
                return m_plName;
            }
            set
            {
                m_plName = value;
            }
        }

        public short ItPos
        {
            get
            {
                return m_itPos;
            }
            set
            {
                m_itPos = value;
            }
        }

        public string ClipLouthID
        {
            get
            {
                return m_clipLouthID;
            }
            set
            {
                m_clipLouthID = value;
            }
        }
        
        public short IpdPos
        {
            get
            {
                return m_IpdPos;
            }
            set
            {
                m_IpdPos = value;
            }
        }
    }
}
