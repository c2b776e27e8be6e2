/*
 * Holds the settings for converting a timeline to a playlist as plain get/set pairs, with no
 * checks. Until set, reference fields are null, the byte fields are 0 and KeepOriginal is false.
 * Callers fill in the values and pass the object on, and nothing in this class reads them.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DataTimelineConvertPlaylist : ILogicDataTimelineConvertPlaylist
    {
        // Private Methods
        private ILogicDataTimelineStorage m_SelectedStorage;
        private byte m_AudioType;
        private LogicAudioConfiguration m_audioConfiguration;
        private string m_TimelineName;
        private string m_VarID;
        private byte m_LsmID;
        private bool m_keepOriginal;
        /// <summary>
        /// The getter returns this same list, so any change made through it is seen by every holder
        /// of the list; assigning the property replaces the reference, not the contents.
        /// </summary>
        private List<int> m_selectedBins;
        private TimeCode m_TcTrack;

        // Configurable Methods
        public ILogicDataTimelineStorage SelectedStorage { get { return m_SelectedStorage; } set { m_SelectedStorage = value; } }
        public byte AudioType { get { return m_AudioType; } set { m_AudioType = value; } }
        public LogicAudioConfiguration AudioConfiguration { get { return m_audioConfiguration; } set { m_audioConfiguration = value; } }
        public string TimelineName { get { return m_TimelineName; } set { m_TimelineName = value; } }
        public string VarID { get { return m_VarID; } set { m_VarID = value; } }
        public byte LsmID { get { return m_LsmID; } set { m_LsmID = value; } }
        public bool KeepOriginal { get { return m_keepOriginal; } set { m_keepOriginal = value; } }
        public List<int> SelectedBins { get { return m_selectedBins; } set { m_selectedBins = value; } }
        public TimeCode TcTrack { get { return m_TcTrack; } set { m_TcTrack = value; } }
    }
}
