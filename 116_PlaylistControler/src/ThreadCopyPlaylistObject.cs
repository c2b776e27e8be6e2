/*
 * Packs a list of playlist item IDs, a destination LSM serial number and a page number, all set by
 * its constructor, into one object passed as a single argument.
 */
using System.Collections.Generic;
using IpdDataObject;

namespace PlaylistControler
{
    internal class ThreadCopyPlaylistObject
    {
        public List<int> m_playlistItemIDs;
        public int m_LsmSerialNumDestination;
        public short m_Page;
        public ThreadCopyPlaylistObject(List<int> _playlistItemIDs, int _LsmSerialNumDestination, short _Page)
        {
            m_playlistItemIDs = _playlistItemIDs;
            m_LsmSerialNumDestination = _LsmSerialNumDestination;
            m_Page = _Page;
        }

    }
}
