/*
 * Holds the settings for making one clip on a timeline: the source asset item, its video format,
 * the clip object to create, and the destination lists it is sent to (groups, bins, targets,
 * nearline, playlists, XT restore and gigabit copy), plus a tape ID and a replace flag. Every
 * property is a plain get/set over one field. The constructor and Reset put all fields back to the
 * same defaults, so one instance can be refilled for the next clip.
 */
using RenlaNix;
using IpdDataObject;
using Log;
using CIpRemoteDb;
using KeywordOperations;
using IPClipManager;
using UserManager;
using XFileManager;
using BinManager;
using JalreDor;
using System.Net.Sockets;
using IpdConnection;
using EdlManager;
using Clip = IpdDataObject.Clip;

namespace TimeLineObjects
{
    public class TleMakeClipInfo
    {
        private int m_SourceAssetItemID;
        private CIPRemoteConstants.LSM_Video m_videoFormatTc;
        private Clip m_clipToCreate;
        /// <summary>
        /// Unlike the other ID arrays, this one is null after Reset, so readers must check for null
        /// before using it.
        /// </summary>
        private int[] m_GroupsPublished;
        private int[] m_SendToBinIds;
        private int[] m_SendToTargetIds;
        private int[] m_SendToNearlineIds;
        private int[] m_SendToPlaylistIds;
        private string m_tapeID;
        private SendToList.XtDestination[] m_RestoreXt;
        private SendToList.XtDestination[] m_GigabitCopy;
        private bool m_replaceInTL;

        #region public properties
        public int SourceAssetItemID
        {
            get { return m_SourceAssetItemID; }
            set { m_SourceAssetItemID = value; }            
        }

        public CIPRemoteConstants.LSM_Video VideoFormatTc
        {
            get { return m_videoFormatTc; }
            set { m_videoFormatTc = value; }
        }

        public Clip ClipToCreate
        {
            get { return m_clipToCreate; }
            set { m_clipToCreate = value; }
        }

        public int[] GroupsPublished
        {
            get { return m_GroupsPublished; }
            set { m_GroupsPublished = value; }
        }

        /// <summary>
        /// The array getters and setters pass the same array instance in and out, so changing an
        /// element through a property changes the stored state.
        /// </summary>
        public int[] SendToBinIds
        {
            get { return m_SendToBinIds; }
            set { m_SendToBinIds = value; }
        }

        public int[] SendToTargetIds
        {
            get { return m_SendToTargetIds; }
            set { m_SendToTargetIds = value; }
        }

        public int[] SendToNearlineIds
        {
            get { return m_SendToNearlineIds; }
            set { m_SendToNearlineIds = value; }
        }

        public int[] SendToPlaylistIds
        {
            get { return m_SendToPlaylistIds; }
            set { m_SendToPlaylistIds = value; }
        }

        public string TapeID
        {
            get { return m_tapeID; }
            set { m_tapeID = value; }
        }

        public SendToList.XtDestination[] RestoreXt
        {
            get { return m_RestoreXt; }
            set { m_RestoreXt = value; }
        }

        public SendToList.XtDestination[] GigabitCopy
        {
            get { return m_GigabitCopy; }
            set { m_GigabitCopy = value; }
        }

        public bool ReplaceInTL
        {
            get { return m_replaceInTL; }
            set { m_replaceInTL = value; }
        }
        #endregion
        
        public TleMakeClipInfo()
        {
            // Every field starts from the defaults in Reset, so a new instance never has null
            // send-to arrays.
            Reset();
        }

        /// <summary>
        /// The send-to arrays become empty arrays rather than null, so loops over them run zero
        /// times. The clip and published groups are set to null.
        /// </summary>
        public void Reset()
        {
            m_SourceAssetItemID = 0;
            // The video format defaults to SD until a caller sets it.
            m_videoFormatTc = CIPRemoteConstants.LSM_Video.LSM_SD;
            m_clipToCreate = null;
            m_GroupsPublished = null;
            m_SendToBinIds = new int[0];
            m_SendToTargetIds = new int[0];
            m_SendToNearlineIds = new int[0];
            m_SendToPlaylistIds = new int[0];
            m_tapeID = "";
            m_RestoreXt = new SendToList.XtDestination[0];
            m_GigabitCopy = new SendToList.XtDestination[0];
            m_replaceInTL = false;
        }

        /// <summary>
        /// The body is empty, so this call releases nothing and leaves every field as it is.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
