/*
 * Holds a list of playlist item IDs, an array of group IDs and the sending control, all assigned
 * once by the constructor.
 */
using System.Collections.Generic;
using IpdDataObject;
using System.Windows.Forms;

namespace PlaylistControler
{
    internal class ThreadPublishPlObject
    {
        public List<int> m_playlistItemIDs;
        public int[] m_groupIds;
        public Control m_sender;
        public ThreadPublishPlObject(List<int> _playlistItemIDs, int[] _groupIds, Control _sender)
        {
            m_playlistItemIDs = _playlistItemIDs;
            m_groupIds = _groupIds;
            m_sender = _sender;
        }
    }
}
