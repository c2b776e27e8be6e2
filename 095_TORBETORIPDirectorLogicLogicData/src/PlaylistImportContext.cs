/*
 * Holds where a playlist import is aimed: a playlist ID, a bin ID, an LSM serial number and an LSM
 * page. Each starts at -1 until a caller assigns it. The constructor calls Reset, which sets the
 * same -1 values that the field initializers already gave.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class PlaylistImportContext : ILogicPlaylistImportContext
    {
        #region ILogicPlaylistImportContext Membres

        /// <summary>
        /// -1 is the starting value for all four IDs, and Reset writes the same value again.
        /// </summary>
        private int m_PlaylistID = -1;
        public int PlaylistID
        {   
            get { return m_PlaylistID;  }
            set { m_PlaylistID = value; }
        }
        private int m_BinID = -1;
        public int BinID
        {
            get { return m_BinID; }
            set { m_BinID = value; }
        }
        private int m_LsmSN = -1;
        public int LsmSN
        {
            get { return m_LsmSN;  }
            set { m_LsmSN = value; }
        }
        private int m_LsmPage = -1;
        public int LsmPage
        {
            get { return m_LsmPage; }
            set { m_LsmPage = value; }
        }
        #endregion

        public PlaylistImportContext()
        {
            try
            {            
                Reset();
            }
            catch { }
        }

        /// <summary>
        /// Private and called only from the constructor, so callers cannot return an existing
        /// context to its -1 state through this method.
        /// </summary>
        private void Reset()
        {
            try
            {
                m_PlaylistID = -1;
                m_BinID = -1;
                m_LsmPage = -1;
                m_LsmSN = -1;
            }
            catch { }
        }
    }
}
