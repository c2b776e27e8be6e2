/*
 * Bundles a playlist item ID, a list of asset item IDs and a message-display flag, all set by the
 * constructor, so they can be passed on as one argument.
 */
using System.Collections.Generic;
using IpdDataObject;

namespace PlaylistControler
{
    class ThreadAppendClipToPlObject
    {
        public int m_playlistItemID;
        public List<int> m_AssetItemIDs;
        public bool m_displayMsg;
      

        public ThreadAppendClipToPlObject(int _playlistItemID, List<int> _AssetItemIDs, bool _displayMsg)
        {           
            m_playlistItemID = _playlistItemID;
            m_AssetItemIDs = _AssetItemIDs;
            m_displayMsg = _displayMsg;
        }
    }
}
