namespace PlaylistControler
{
    /// <summary>The values that callers of the playlist controller pass for an element field they leave unchanged.</summary>
    internal static class CPlaylistElemExchanger
    {
        /// <summary>A transition duration that is not given (ChangeEffect callers pass -1).</summary>
        internal const short s_NoValueDoublePointsDuration = -1;
    }
}

namespace PlaylistControler
{
    /// <summary>The playlist checks the controller asks of the message box.</summary>
    internal static class ZensaRoPlaylistExtensions
    {
        /// <summary>
        /// Whether a playlist of LSM number _LsmPlaylistNum is already open in a playlist
        /// controller; the user is then told that the LSM ID is in use.
        /// </summary>
        internal static bool AlreadyOpen(this TORVOLINMessageBox.ZensaRo _Box, IPlaylistView _View, int _LsmPlaylistNum)
        {
            for (int i = 0; PlaylistsXT.s_PlaylistList != null && i < PlaylistsXT.s_PlaylistList.Count; i++)
            {
                PlaylistXT playlist = PlaylistsXT.s_PlaylistList[i];
                if (playlist != null && playlist.PlaylistItem != null && playlist.PlaylistItem.LsmPlaylistNum.Value == _LsmPlaylistNum)
                {
                    _Box.Show(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LSMIDALREADYEXISTS"));
                    return true;
                }
            }
            return false;
        }
    }
}
