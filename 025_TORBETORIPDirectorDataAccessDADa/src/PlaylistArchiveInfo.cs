/*
 * An immutable record of the values that identify a playlist for archiving: the recorder user
 * number, the LSM playlist number, the audio output count and the serial number.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class PlaylistArchiveInfo : IDAPlaylistArchiveInfo
    {
        /// <summary>
        /// The properties are read-only and backed by the private fields below, so the values are
        /// fixed once the constructor runs.
        /// </summary>
        public byte XtNumUser { get { return m_XtNumUser; } }
        public short LsmPlaylistNum { get { return m_LsmPlaylistNum; } }
        public short NbAudioOutput { get { return m_NbAudioOutput; } }
        public int XTSerialNumber { get { return m_XTSerialNumber; } }

        #region Ctrs

        /// <summary>
        /// The only constructor, so all four values must be supplied at creation. They are copied
        /// without validation.
        /// </summary>
        public PlaylistArchiveInfo(byte _xtNumUser, short _lsmPlaylistNum, short _nbAudioOutput, int _xtSerialNumber) 
        {
            m_XtNumUser = _xtNumUser;
            m_LsmPlaylistNum = _lsmPlaylistNum;
            m_NbAudioOutput = _nbAudioOutput;
            m_XTSerialNumber = _xtSerialNumber;
        }

        #endregion

        #region Member

        private byte m_XtNumUser;
        private short m_LsmPlaylistNum;
        private short m_NbAudioOutput;
        private int m_XTSerialNumber;

        #endregion
    }
}
