/*
 * Defines serializable event payloads: a base class holding an EventType tag and two subclasses
 * whose constructors fix that tag and keep their data in getter-only properties. A receiver can
 * read EventType to know which subclass to cast to.
 */
using System;

namespace IpdSPWrapper
{
    /// <summary>
    /// Each value is passed to the base constructor by exactly one subclass below.
    /// </summary>
    public enum EventType { PlaylistElementChanged, SnapShotDone };

    [Serializable]
    public class SPRemoteEvents
    {
        private EventType m_EventType;
        public EventType EventType
        {
            get { return m_EventType; }
        }

        /// <summary>
        /// The tag is set only here and has no setter, so it cannot change after construction.
        /// </summary>
        public SPRemoteEvents(EventType _EventType)
        {
            m_EventType = _EventType;
        }
    }

    [Serializable]
    public class SPRemoteEvent_PlaylistElementChanged : SPRemoteEvents
    {
        private string m_currElemGuid;
        public string currElemGuid
        {
            get { return m_currElemGuid; }
        }

        private string m_nextElemGuid;
        public string nextElemGuid
        {
            get { return m_nextElemGuid; }
        }

        private string m_currMediaGuid;
        public string currMediaGuid
        {
            get { return m_currMediaGuid; }
        }

        /// <summary>
        /// The three strings are stored as given, with no null or format check.
        /// </summary>
        public SPRemoteEvent_PlaylistElementChanged(string _currElemGuid, string _nextElemGuid, string _currMediaGuid) : base(EventType.PlaylistElementChanged)
        {
            m_currElemGuid = _currElemGuid;
            m_nextElemGuid = _nextElemGuid;
            m_currMediaGuid = _currMediaGuid;
        }
    }

    [Serializable]
    public class SPRemoteEvent_SnapShotDone : SPRemoteEvents
    {
        private ulong m_retVal;
        public ulong retVal
        {
            get { return m_retVal; }
        }

        /// <summary>
        /// The value is stored unchanged and is not interpreted by this class.
        /// </summary>
        public SPRemoteEvent_SnapShotDone(ulong _retVal): base(EventType.SnapShotDone)
        {
            m_retVal = _retVal;
        }
    }
}
