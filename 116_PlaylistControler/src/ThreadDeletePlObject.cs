/*
 * Pairs a list of playlist item IDs with a keep-offline-copy flag, both set once by the
 * constructor.
 */
using System.Collections.Generic;
using IpdDataObject;
using System.Windows.Forms;

namespace PlaylistControler
{
    internal class ThreadDeletePlObject
    {
        public List<int> m_playlistItemIDs;
        public bool m_keepOfflineCopy;
        public ThreadDeletePlObject(List<int> _playlistItemIDs, bool _keepOfflineCopy)
        {
            m_playlistItemIDs = _playlistItemIDs;
            m_keepOfflineCopy = _keepOfflineCopy;
        }
    }
}
