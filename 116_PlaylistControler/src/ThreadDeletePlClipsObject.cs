/*
 * Carries the working state of a delete of playlists and their clips, built from playlist item IDs
 * and an asset item choice. A new instance starts in MustDeletePlaylists, with an empty error list
 * and empty dictionaries keyed by ID for assets, request numbers and display names.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using IPClipManager;
using System.Windows.Forms;

namespace PlaylistControler
{
    internal class ThreadDeletePlClipsObject
    {
        public List<int> m_playlistItemIDs;
        public List<int> m_playlistItemIDsOnError;
        public Dictionary<int, int> m_assetToDelete = new Dictionary<int, int>();
        public Dictionary<int, int> m_assetItemToDelete = new Dictionary<int, int>();
        public Dictionary<int, uint> m_ticketDeletePl = new Dictionary<int, uint>();
        public Dictionary<int, uint> m_ticketDeleteClip = new Dictionary<int, uint>();
        public Dictionary<int, uint> m_ticketDeleteAssetItem = new Dictionary<int, uint>();
        public Dictionary<int, string> m_displayName = new Dictionary<int, string>();
        
        public IPClipManager.SelectedAssetItemsChoice m_aiChoice;
        public PlaylistElemManager.DeletePlAndClipsStatus m_Status;
        /// <summary>
        /// Both wait timestamps hold the local time at which the object was created until they are
        /// reassigned.
        /// </summary>
        public DateTime m_watingDelPlTime = DateTime.Now;
        public List<int> m_assetIdsNotificationDeleteRevieved = new List<int>();
        public int DelPlTimeOut;
        /// <summary>
        /// The clip timeout is not set by the constructor, so it reads 0 until assigned.
        /// </summary>
        public int DelClipTimeOut;
        public DateTime m_waitingDelClipTime = DateTime.Now;
        public ThreadDeletePlClipsObject(List<int> _playlistItemIDs, IPClipManager.SelectedAssetItemsChoice _aiChoice)
        {
            m_playlistItemIDs = _playlistItemIDs;
            m_aiChoice = _aiChoice;
            m_Status = PlaylistElemManager.DeletePlAndClipsStatus.MustDeletePlaylists;
            DelPlTimeOut = 10000; // 10 second as timeout to receive all of the playlists delete notification
            m_playlistItemIDsOnError = new List<int>();
        }

    }
}
