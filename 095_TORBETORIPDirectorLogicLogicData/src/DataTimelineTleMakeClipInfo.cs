/*
 * Gathers the settings a clip-making request carries: the clip to create, the source asset item,
 * the timecode video format and the published groups. It also holds the bin, target, nearline and
 * playlist identifiers to send to, a tape ID, and whether to replace in the timeline. The
 * constructor runs Reset, so a new instance starts with defaults, and Reset can be called again to
 * reuse an instance. The properties are plain stores without checks.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region ILogicDataTimelineTleMakeClipInfo
    class DataTimelineTleMakeClipInfo : ILogicDataTimelineTleMakeClipInfo
    {
        private int m_SourceAssetItemID;
        private CIPRemoteConstants.LSM_Video m_videoFormatTc;
        private IDAClip m_clipToCreate;
        /// <summary>
        /// Reset leaves this null, unlike the four lists, so readers must check it before use.
        /// </summary>
        private int[] m_GroupsPublished;
        /// <summary>
        /// Each list is non-null after Reset. A setter stores the caller's list itself, and it may
        /// store null.
        /// </summary>
        private List<int> m_SendToBinIds, m_SendToTargetIds, m_SendToNearlineIds, m_SendToPlaylistIds;
        private string m_tapeID;
        private bool m_replaceInTL;

        public ILogicClip ClipToCreate
        {
            get;
            set;
        }

        public int SourceAssetItemID
        {
            get
            {
                return m_SourceAssetItemID;
            }
            set
            {
                m_SourceAssetItemID = value;
            }
        }

        public CIPRemoteConstants.LSM_Video VideoFormatTc
        {
            get
            {
                return m_videoFormatTc;
            }
            set
            {
                m_videoFormatTc = value;
            }
        }

        public int[] GroupsPublished
        {
            get
            {
                return m_GroupsPublished;
            }
            set
            {
                m_GroupsPublished = value;
            }
        }

        public List<int> SendToBinIds
        {
            get
            {
                return m_SendToBinIds;
            }
            set
            {
                m_SendToBinIds = value;
            }
        }
        public List<int> SendToTargetIds
        {
            get
            {
                return m_SendToTargetIds;
            }
            set
            {
                m_SendToTargetIds = value;
            }
        }
        public List<int> SendToNearlineIds
        {
            get
            {
                return m_SendToNearlineIds;
            }
            set
            {
                m_SendToNearlineIds = value;
            }
        }
        public List<int> SendToPlaylistIds
        {
            get
            {
                return m_SendToPlaylistIds;
            }
            set
            {
                m_SendToPlaylistIds = value;
            }
        }

        public string TapeID
        {
            get
            {
                return m_tapeID;
            }

            set
            {
                m_tapeID = value;
            }
        }

        public bool ReplaceInTL
        {
            get
            {
                return m_replaceInTL;
            }

            set
            {
                m_replaceInTL = value;
            }
        }

        public DataTimelineTleMakeClipInfo()
        {
            Reset();
        }

        #region Méthodes de l'interface IIPDTimeline

        /// <summary>
        /// Assigns new list instances rather than clearing the old ones. A list obtained before
        /// Reset keeps its contents and is no longer the one this object holds.
        /// </summary>
        public void Reset()
        {
            m_SourceAssetItemID = 0;
            // The video format defaults to K_50I after construction or Reset.
            m_videoFormatTc = CIPRemoteConstants.LSM_Video.K_50I;
            m_clipToCreate = null;
            ClipToCreate = null;
            m_GroupsPublished = null;
            m_SendToBinIds = new List<int>();
            m_SendToTargetIds = new List<int>();
            m_SendToNearlineIds = new List<int>();
            m_SendToPlaylistIds = new List<int>();
            // TapeID resets to an empty string, not to null.
            m_tapeID = "";
            m_replaceInTL = false;
        }



        #endregion //Méthodes de l'interface IIPDTimeline

        #region IDisposable Members

        /// <summary>
        /// Holds nothing to release, so Dispose does nothing and the instance stays usable after
        /// it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
    #endregion //ILogicDataTimelineTleMakeClipInfo
}
