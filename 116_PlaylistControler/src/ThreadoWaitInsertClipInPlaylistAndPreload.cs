/*
 * Carries an element count, a player controller, new and source playlist IDs, a restore-window
 * display flag and a restore action for elements. The constructor copies them once into public
 * fields, so they can be passed as one argument.
 */
using PlayerControler;

namespace PlaylistControler
{
    class ThreadoWaitInsertClipInPlaylistAndPreload
    {
        public int m_elemCount;
        public CPlayerControler m_cPlayerControler;
        public int m_newplaylistId;
        public bool m_displayRestoreWindows;
        public RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist m_actionRestoreForElem;
        public int m_idPlaylistSource;
        public ThreadoWaitInsertClipInPlaylistAndPreload(int elemCount, CPlayerControler cPlayerControler,
            int newplaylistId, bool _displayRestoreWindows, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem, int idPlaylistSource)
        {
            m_elemCount = elemCount;
            m_cPlayerControler = cPlayerControler;
            m_newplaylistId = newplaylistId;
            m_displayRestoreWindows = _displayRestoreWindows;
            m_actionRestoreForElem = actionRestoreForElem;
            m_idPlaylistSource = idPlaylistSource;
        }
    }
}
